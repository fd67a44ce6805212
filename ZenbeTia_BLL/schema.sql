-- The question bank's tables. DBHelper runs this file each time it opens the database,
-- so a database without the tables gets them; tables that exist are left as they are.
-- Columns read as text by the code are varchar; ids that the inserts leave out count up by themselves.

-- Category tree: tree_id "0" is a root, children point at their parent through tree_pre;
-- tree_class 题库管理 marks the question-bank tree, tree_des 库 a leaf bank.
create table if not exists galrilix_tree (
    tree_id varchar(20) primary key,
    tree_pre varchar(20),
    tree_road varchar(200),
    tree_fieldname varchar(200),
    tree_des varchar(50),
    tree_class varchar(50),
    tree_reservetxt varchar(50)
);

-- Questions. tree_road lists the ids of the categories above, as ",1,5,";
-- tm_basetx 单选题 / 多选题 / 判断题; tm_answer option letters such as "AC", or 1 / 0 for 判断题;
-- a material stem has tm_istg '1' and a numeric tm_tmid, its questions tm_istg '0' and the same tm_tmid
-- (they take the stem's options when their own tm_select0 is empty); any other question keeps the
-- default tm_istg '' (not NULL, which the queries' tm_istg != '1' leave out), so a 判断题 needs no options;
-- tm_registered '0' opens a question to trial users.
create table if not exists galrilix_tmdetail (
    tm_id integer primary key autoincrement,
    tm_mark integer default 1,
    tm_content text,
    tm_type varchar(50),
    tm_select0 text, tm_select1 text, tm_select2 text, tm_select3 text, tm_select4 text,
    tm_select5 text, tm_select6 text, tm_select7 text, tm_select8 text, tm_select9 text,
    tm_answer varchar(20),
    tm_explain text,
    tm_basetx varchar(20),
    tm_istg varchar(1) default '',
    tm_tmid varchar(20),
    tm_difficulty varchar(10) default '',
    tm_registered varchar(1) default '0',
    tree_road varchar(200)
);

-- Question types with the score of one question of the type.
create table if not exists galrilix_tmtype (
    tmform_id integer primary key autoincrement,
    tmform_name varchar(50),
    tmform_score varchar(20),
    tmform_basic varchar(20)
);

-- Wrong-question bank: one row per wrong or empty answer.
create table if not exists galrilix_worongquestion (
    ctk_id integer primary key autoincrement,
    ctk_tmid integer
);

-- Statistics records: sa_qid '1' self-built papers, '2' mock exams; sa_correctproportion a fraction such as "0.85".
create table if not exists galrilix_statisticalanalysis (
    sa_id integer primary key autoincrement,
    sa_allquestionscount varchar(20),
    sa_truequestionscount varchar(20),
    sa_falsequestionscount varchar(20),
    sa_correctproportion varchar(20),
    sa_datatime varchar(30),
    sa_qid varchar(1),
    sa_papername varchar(200)
);

-- Exam papers: paper_time in minutes.
create table if not exists galrilix_exam_paperinfo (
    paper_id integer primary key autoincrement,
    paper_name varchar(200),
    paper_time varchar(20)
);

-- A paper's questions: paper_id and the question columns of galrilix_tmdetail, with the same conventions.
create table if not exists galrilix_exam_regularpaper (
    paper_id integer,
    tm_id integer,
    tm_mark integer default 1,
    tm_content text,
    tm_type varchar(50),
    tm_select0 text, tm_select1 text, tm_select2 text, tm_select3 text, tm_select4 text,
    tm_select5 text, tm_select6 text, tm_select7 text, tm_select8 text, tm_select9 text,
    tm_answer varchar(20),
    tm_explain text,
    tm_basetx varchar(20),
    tm_istg varchar(1) default '',
    tm_tmid varchar(20),
    tm_difficulty varchar(10) default '',
    tm_registered varchar(1) default '0',
    tree_road varchar(200)
);

-- Exam marks.
create table if not exists galrilix_exam_mark (
    mark_id integer primary key autoincrement,
    paper_id varchar(20),
    exam_begintime varchar(30),
    exam_tmptime varchar(20),
    mark_atime varchar(20),
    mark_mark varchar(20)
);

-- Exam outline directory with the outline's title and content.
create table if not exists galrilix_outlinedirectory (
    tree_id varchar(20) primary key,
    tree_pre varchar(20),
    tree_road varchar(200),
    tree_fieldname varchar(200),
    dg_title varchar(200),
    dg_content text
);

-- Users' test papers.
create table if not exists ab_testpaper (
    tp_id integer primary key autoincrement,
    tp_papername varchar(200)
);
