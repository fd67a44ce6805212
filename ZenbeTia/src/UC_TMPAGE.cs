/*
 * Runs a practice screen that shows one question at a time. It loads a question table into the
 * shared PublicProperty.dtquestion and lets the learner filter it by type, difficulty and
 * directory. Each row is drawn as an HTML page in the tmweb browser, and the checked inputs are
 * graded against tm_answer. A successful search resets position and score and draws the first row;
 * after that, btnBetermine_Click switches on its button Tag between grading ("确定") and advancing
 * ("下一题"), and btnCdown_Click skips ahead without grading. ForQuestions, ShowXuanXiang and
 * tmContent draw each question, AnserXuanZe reads the selection back out of the browser document,
 * and OneCount must run before each new question so the button and answer panel start clean.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

namespace ZenbeTia
{
    /// <summary>
    /// Practice page. Q_ID and rightAnswerCount are static, so position and score are shared by
    /// every instance and persist after this control is closed.
    /// </summary>
    public class UC_TMPAGE : UserControl
    {

        #region Basic Attributes

        /// <summary>
        /// Row indexes of questions submitted at least once since the last search.
        /// </summary>
        public List<int> datiCount = new List<int>();

        /// <summary>
        /// 难度列表
        /// </summary>
        private List<string> difflist = new List<string>() { "全部", "0.1", "0.2", "0.3", "0.4", "0.5", "0.6", "0.7", "0.8", "0.9", "1.0" };

        #endregion


        #region Create a new object

        /// <summary>
        /// Container for designer components; Dispose releases it only when it is not null.
        /// </summary>
        private IContainer components = null;

        /// <summary>
        /// Only builds the child controls. Loading data waits for the Load event, which runs
        /// UC_TMPAGE_Load.
        /// </summary>
        public UC_TMPAGE()
        {
            InitializeComponent();
        }

        #endregion

        #region Construction method

        //静态试题Id
        private static int mainID;

        /// <summary>
        /// Static, so every instance of this control shares one value.
        /// </summary>
        public static int MainID
        {
            get { return UC_TMPAGE.mainID; }
            set { UC_TMPAGE.mainID = value; }
        }

        /// <summary>
        /// Backing field for AnswerCount. It belongs to each instance, unlike the static Q_ID and
        /// rightAnswerCount, so a new page instance starts at 0 tries.
        /// </summary>
        private int answerCount;


        /// <summary>
        /// Counts wrong submissions on the current question. OneCount sets it back to 0, and the
        /// third wrong try reveals the answer.
        /// </summary>
        public int AnswerCount
        {
            get { return answerCount; }
            set { answerCount = value; }
        }

        /// <summary>
        /// Runs when the control first loads. It sets the title, fills dtquestion and the filter
        /// boxes through ShowWindowPaper, then locks down the browser.
        /// </summary>
        private void UC_TMPAGE_Load(object sender, EventArgs e)
        {
            //加载数据
            string nodestr = "章节练习";
            // A null or empty TreeValue keeps the default title 章节练习.
            if (ZenbeTia_BEL.PublicProperty.TreeValue != null && ZenbeTia_BEL.PublicProperty.TreeValue != "")
            {
                nodestr = ZenbeTia_BEL.PublicProperty.TreeValue;
            }
            nodeName.Text = nodestr;

            // ShowWindowPaper only fills dtquestion and the filter boxes and draws no question.
            // The info panel therefore stays up until a search returns rows.
            ShowWindowPaper();

            // The designer already sets the last three options. ScriptErrorsSuppressed is set only
            // here, so script errors in the generated page raise no dialogs.
            tmweb.ScriptErrorsSuppressed = true;
            tmweb.IsWebBrowserContextMenuEnabled = false;//禁用右键菜单
            tmweb.WebBrowserShortcutsEnabled = false;//禁用快捷键   
            tmweb.AllowWebBrowserDrop = false;//禁止拖拽网页
        }

        /// <summary> 
        /// 加载题目
        /// </summary> 
        public void ShowWindowPaper()
        {
            // Only module "stlx" loads questions and binds the filter boxes; for any other module
            // both are left as they are.
            if (ZenbeTia_BEL.PublicProperty.MoKuai == "stlx")
            {
                // testDirectory is read from UC_Tmdetail on each call, here and again at search
                // time, so a directory chosen elsewhere is picked up each time.
                int dirOne = UC_Tmdetail.testDirectory;

                // A positive directory id limits the list to that directory; 0 or a negative id
                // loads the distinct question list instead.
                if (dirOne > 0)
                {
                    //根据目录id查询问题列表
                    ZenbeTia_BEL.PublicProperty.dtquestion = ZenbeTia_BLL.SelectTestQuestions.SelectDirTestQuestions(dirOne);
                }
                else
                {
                    ZenbeTia_BEL.PublicProperty.dtquestion = ZenbeTia_BLL.SelectTestQuestions.SelectdistinctQuestions();
                }

                CboDataSource();
            }
        }

        /// <summary>
        /// 加载试题信息
        /// </summary>
        public void CboDataSource()
        {
            // Question types fill the type box. Each call rebinds both boxes, so the type box
            // selection goes back to its first item.
            List<ZenbeTia_BEL.AB_Topic> dtlist = ZenbeTia_BLL.Select_Diff_Topic_TestPaper.SelectTopic();

            ZenbeTia_BEL.AB_Topic da = new ZenbeTia_BEL.AB_Topic();
            da.T_TypeName = "全部";
            // T_ID 0 is not used by the search, which reads only the displayed name through
            // txCom.Text.
            da.T_ID = 0;
            // The "全部" entry with T_ID 0 is placed first so the type box defaults to no type
            // filter.
            dtlist.Insert(0, da);
            txCom.DataSource = dtlist;
            // With this display member set, txCom.Text is the shown type name, and the search
            // passes it as the type filter.
            txCom.DisplayMember = "t_typename";

            // The selected text, "全部" included, is passed to the query as is.
            ndcom.DataSource = difflist;
        }

        #endregion

        /// <summary>
        /// 选择题目
        /// </summary>
        private void userButtonControl3_Click(object sender, EventArgs e)
        {

            // Both buttons are enabled before the query runs. They stay enabled when the search
            // finds nothing, and dtquestion then still holds the previous result.
            btnBetermine.Enabled = true;
            btnCdown.Enabled = true;
            //查询试题信息
            string dirstr = "'%'";
            int dirOne = UC_Tmdetail.testDirectory;//获取目录表的自动标号作为目录的标记
            // The LIKE pattern carries its own single quotes. For directory 5 it becomes '%,5,%',
            // matching a comma-delimited list that contains 5. A value of 0 or -1 means no
            // directory, and '%' matches everything.
            if (dirOne != 0 && dirOne != -1)
            {
                dirstr = "'%," + dirOne + ",%'";
            }

            //根据题型、难度和目录查询问题列表
            DataTable test = ZenbeTia_BLL.SelectTestQuestions.SelectDirTestQuestions(txCom.Text.Trim(), ndcom.Text.Trim(), dirstr);

            // A new result resets position, score, the answered set and the label before the first
            // question is drawn. OneCount runs first so the button Tag is back to "确定".
            if (test != null && test.Rows.Count > 0)
            {
                btnCdown.Enabled = true;
                // The new table replaces the shared dtquestion, which every other method in this
                // class indexes by Q_ID.
                ZenbeTia_BEL.PublicProperty.dtquestion = test;
                OneCount();
                // Q_ID and rightAnswerCount are static, so this reset also moves any other open
                // instance of this page back to the first question.
                Q_ID = 0;
                rightAnswerCount = 0;
                // Clearing the answered set means the accuracy counts only questions from this
                // result.
                datiCount.Clear();
                // The label goes back to the same text the designer gives it.
                label4.Text = "正确题数：0   正确率：0%";
                //显示题目内容和选项
                ForQuestions();
                // Hiding the info panel uncovers the web view; it stays visible when a search
                // finds nothing.
                panelInfo.Visible = false;
            }
            else
            {
                // panelInfo is shown again and dtquestion is left as it was. Because panelInfo is
                // the topmost child, a question drawn earlier stays in place behind it.
                panelInfo.Visible = true;
                MessageBox.Show("当前没有试题信息!", "提示"
                    , MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary> 
        /// 显示提起中的试题 
        /// </summary> 
        public void ShowQuestions()
        {
            // Redraws the question at the current Q_ID without resetting position, score or the
            // answer panel. The catch turns any rendering failure, such as Q_ID past the last row,
            // into a message.
            try
            {
                if (ZenbeTia_BEL.PublicProperty.dtquestion != null && ZenbeTia_BEL.PublicProperty.dtquestion.Rows.Count > 0)
                {
                    //显示题目内容和选项
                    ForQuestions();
                }
                else
                {
                    MessageBox.Show("当前没有试题信息!", "提示"
                        , MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
            catch (Exception)
            {
                MessageBox.Show("没有试题信息!", "提示"
                    , MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary> 
        /// 显示当前题目 
        /// </summary> 
        private void ForQuestions()
        {
            // Q_ID is zero-based, so the display adds one; for example, Q_ID 4 shows "第5道题".
            // Rows[Q_ID] throws when Q_ID is past the last row, and the callers catch that.
            lblTestCount.Text = "一共抽取了" + ZenbeTia_BEL.PublicProperty.dtquestion.Rows.Count
                    + "道题,现在是第" + ((Q_ID <= 0 ? 1 : Q_ID + 1))
                   + "道题     本题为：" + ZenbeTia_BEL.PublicProperty.dtquestion.Rows[Q_ID]["tm_Type"] + "，本题：" + ZenbeTia_BEL.PublicProperty.dtquestion.Rows[Q_ID]["tm_mark"] + "分";

            // Both steps read row Q_ID. The header label is written first, then ShowXuanXiang
            // replaces the whole browser page.
            ShowXuanXiang(Q_ID);
        }

        //根据题目id拼凑题干的题目内容
        private string createTMtg(int tmtmId)
        {
            // Builds the HTML for a stem row that is shown above a linked question. It returns an
            // empty string when no stem row comes back, so the question is drawn without a stem.
            // It also overwrites the shared dtOneQuestion.
            string tgContent = "";
            //根据题干id获取题目信息
            ZenbeTia_BEL.PublicProperty.dtOneQuestion = ZenbeTia_BLL.SelectTestQuestions.SelectZTTheQuestion(tmtmId);
            if (ZenbeTia_BEL.PublicProperty.dtOneQuestion != null && ZenbeTia_BEL.PublicProperty.dtOneQuestion.Rows.Count > 0)
            {
                // A stem with text shows only that text as a heading. A stem without text lists
                // its own options instead, lettered from A.
                if (ZenbeTia_BEL.PublicProperty.dtOneQuestion.Rows[0]["tm_content"] != null && ZenbeTia_BEL.PublicProperty.dtOneQuestion.Rows[0]["tm_content"].ToString() != "")
                {
                    string tmContent = ZenbeTia_BEL.PublicProperty.dtOneQuestion.Rows[0]["tm_content"].ToString();
                    // The questionsBox and oneTmTit classes are styled in the page head that
                    // tmContent writes.
                    tgContent = "<div class=\"questionsBox\"><div class=\"oneTmTit\">"
                                 + "<h3>" + tmContent + "</h3></div></div>";
                }
                else
                {
                    tgContent = "<div class=\"questionsBox\"><div class=\"oneTmTit\"><ul>";
                    // Option columns run from tm_select0 to tm_select9, index-aligned with ans.
                    // Listing stops at the first empty option, so options after a gap are never
                    // shown.
                    for (int i = 0; i < 10; i++)
                    {
                        // A DBNull column turns into an empty string through ToString, so a null
                        // option ends the list just like an empty one. Each tm_select column
                        // reached must exist in the table.
                        string senstr = ZenbeTia_BEL.PublicProperty.dtOneQuestion.Rows[0]["tm_select" + i].ToString();
                        if (senstr != null && senstr != "")
                        {
                            // ans[i] supplies the letter, so option i = 2 with text "x" is shown
                            // as "C.x".
                            tgContent = tgContent + "<li>" + ans[i] + "." + senstr + "</li>";
                        }
                        else
                        {
                            break;
                        }
                    }
                    tgContent = tgContent + "</ul></div></div>";
                }
            }
            return tgContent;
        }

        //A,B,C,D,E,F,G,H,I,J
        private static string[] ans = new string[10] { "A", "B", "C", "D", "E", "F", "G", "H", "I", "J" };

        /// <summary>
        /// 生成题目的网页内容
        /// </summary>
        /// <param name="row"></param>
        /// <returns></returns>
        private string tmContent(DataRow row)
        {
            // A fixed document head with inline CSS. The rest of the page is appended in order:
            // the hidden answer, an optional stem, the question text or its options, and then the
            // answer inputs.
            string htmlStr = @"<!DOCTYPE html PUBLIC "" -//W3C//DTD XHTML 1.0 Transitional//EN"" ""http://www.w3.org/TR/xhtml1/DTD/xhtml1-transitional.dtd""><html xmlns=""http://www.w3.org/1999/xhtml""><head><meta http-equiv=""Content-Type"" content=""text/html; charset=utf-8"" /><title>tt</title><style type=""text/css"">*{margin:0;padding:0;}body{font-family:""宋体"";font-size:14px;padding:20px 10px 10px 10px;SCROLLBAR-FACE-COLOR: #e4e4e4;SCROLLBAR-HIGHLIGHT-COLOR: #000024;SCROLLBAR-SHADOW-COLOR: #000024;SCROLLBAR-3DLIGHT-COLOR: #000024;SCROLLBAR-ARROW-COLOR: #00006c;SCROLLBAR-TRACK-COLOR: #e4e4e4;SCROLLBAR-DARKSHADOW-COLOR: #000024;SCROLLBAR-BASE-COLOR: #000024}</style><style type=""text/css"">body{text-align:center;font-size:14px;}div,li{text-align:left;}.questionsBox{width:98%;margin:0 auto;min-height:35px;height:auto!important;height:35px;overflow:visible;line-height:35px;}.tmNumber{font-size:14px;font-weight:bold;/*vertical-align:top;*/line-height:22px;margin-right:3px;}.tmTopic{font-size:14px;line-height:18px;*padding-top:2px;word-break:break-all; /*支持IE，chrome，FF不支持*/word-wrap:break-word;/*支持IE，chrome，FF*/}.questionsBox h3{font-size:15px;word-break:break-all; /*支持IE，chrome，FF不支持*/word-wrap:break-word;/*支持IE，chrome，FF*/}.questionsBox .oneTmTit{width:100%;border:1px solid #e0e0e0;min-height:27px;height:auto!important;height:27px;line-height:22px;text-indent:2em;}.questionsBox .oneTmTit h3{padding:0 5px;}.questionsBox ul{background-color:#f9f9f9;width:100%;margin:0;padding:0;}.questionsBox li{min-height:25px;height:auto!important;height:25px;line-height:25px;font-size:14px;list-style-type: none;padding:5px;word-break:break-all; /*支持IE，chrome，FF不支持*/word-wrap:break-word;/*支持IE，chrome，FF*/}.questionsBox li span.judgmentAns{width:100px;}</style></head>";
            // The hidden input holds the answer, but AnserXuanZe skips hidden inputs, so it never
            // enters the submitted result.
            htmlStr += "<input type=\"hidden\" name=\"tmId\" value='" + row["tm_answer"] + "'/>";
            // tixingStr picks radio, checkbox or true/false inputs further down. Any other type
            // name gets no inputs.
            string tixingStr = row["tm_basetx"].ToString();
            string tgStr = row["tm_istg"].ToString();
            // When tm_istg is "0" and tm_tmid is set, the stem of row tm_tmid is rendered above
            // this question. Convert.ToInt32 throws if tm_tmid is not numeric.
            if (tgStr != null && tgStr == "0")
            {
                string tmId = row["tm_tmid"].ToString();
                if (tmId != null && tmId != "")
                {
                    htmlStr = htmlStr + createTMtg(Convert.ToInt32(tmId));
                }
            }

            // A question with its own content shows that text. One without content lists its own
            // options as plain text instead.
            string tmLevel1 = row["tm_content"].ToString();
            if (tmLevel1 != null && tmLevel1 != "")
            {
                // The head has no rule for the tmUnderLine class, so that span only adds a
                // non-breaking space after the text.
                htmlStr = htmlStr + "<div class=\"questionsBox\"><span class=\"tmTopic\">" + tmLevel1 + "<span class=\"tmUnderLine\">&nbsp;</span></span></div>";
            }
            else
            {
                htmlStr = htmlStr + "<div class=\"questionsBox\"><ul>";
                for (int i = 0; i < 10; i++)
                {
                    string senstr = row["tm_select" + i].ToString();
                    if (senstr != null && senstr != "")
                    {
                        htmlStr = htmlStr + "<li>" + ans[i] + "." + senstr + "</li>";
                    }
                    else
                    {
                        break;
                    }
                }
                htmlStr = htmlStr + "</ul></div>";
            }


            // A second questionsBox holds the answer inputs. Both branches below write into this
            // open list, which is closed after them.
            htmlStr = htmlStr + "<div class=\"questionsBox\"><ul>";
            // A linked question whose own tm_select0 is empty and whose tm_tmid names its stem takes
            // its inputs from the stem row.
            // All of them go in one list item, without labels. In every other case the inputs come
            // from this row, each in its own item with a clickable label.
            if (tgStr != null && tgStr == "0" && row["tm_select0"].ToString() == "" && row["tm_tmid"].ToString() != "")
            {
                string tmtmid = row["tm_tmid"].ToString();
                // The stem row is queried here again. Only its count of non-empty options is used,
                // to decide how many inputs to emit; the option texts themselves are already in
                // the stem list above.
                ZenbeTia_BEL.PublicProperty.dtOneQuestion = ZenbeTia_BLL.SelectTestQuestions.SelectZTTheQuestion(Convert.ToInt32(tmtmid));

                if (ZenbeTia_BEL.PublicProperty.dtOneQuestion != null && ZenbeTia_BEL.PublicProperty.dtOneQuestion.Rows.Count > 0)
                {
                    htmlStr = htmlStr + "<li>";
                    // Type names must match exactly. Any other type gets no inputs at all, so
                    // AnserXuanZe returns "" and the learner only sees the prompt to choose an
                    // answer.
                    if (tixingStr == "单选题")
                    {
                        for (int i = 0; i < 10; i++)
                        {
                            string senstr = ZenbeTia_BEL.PublicProperty.dtOneQuestion.Rows[0]["tm_select" + i].ToString();
                            if (senstr != null && senstr != "")
                            {
                                // Each radio is followed only by its letter, with ids tg0, tg1 and
                                // so on, because the option texts appear in the stem list.
                                htmlStr = htmlStr + "<input type=\"radio\" id='tg" + i + "' name=\"ansInput\" value='" + ans[i] + "'/>" + ans[i];
                            }
                            else
                            {
                                break;
                            }
                        }
                    }
                    else if (tixingStr == "多选题")
                    {
                        for (int i = 0; i < 10; i++)
                        {
                            string senstr = ZenbeTia_BEL.PublicProperty.dtOneQuestion.Rows[0]["tm_select" + i].ToString();
                            if (senstr != null && senstr != "")
                            {
                                // Checkboxes allow several picks. AnserXuanZe joins them in
                                // document order, so checking A and C gives "A,C", which grading
                                // turns into "AC".
                                htmlStr = htmlStr + "<input type=\"checkbox\" name=\"ansInput\" value='" + ans[i] + "'/>" + ans[i];
                            }
                            else
                            {
                                break;
                            }
                        }
                    }
                    else if (tixingStr == "判断题")
                    {

                        // True/false inputs carry the values '1' and '0', which must match
                        // tm_answer. LastCount turns those values back into 对 and 错. The loop runs
                        // exactly once.
                        for (int i = 0; i < 1; i++)
                        {
                            htmlStr = htmlStr + "<input type=\"radio\" name=\"ansInput\" value='1'/>对&nbsp;&nbsp;";
                            htmlStr = htmlStr + "<input type=\"radio\" name=\"ansInput\" value='0'/>错";
                        }
                    }
                    htmlStr = htmlStr + "</li>";
                }
            }
            else
            {
                if (tixingStr == "单选题")
                {
                    for (int i = 0; i < 10; i++)
                    {
                        string senstr = row["tm_select" + i].ToString();
                        if (senstr != null && senstr != "")
                        {
                            // Each label's for attribute matches its input's id. For i = 1 the
                            // input gets id tr1 and value B, and clicking the option text checks
                            // it.
                            htmlStr = htmlStr + "<li><input type=\"radio\" name=\"ansInput\"  id='tr" + i + "' value='" + ans[i] + "'/>" + ans[i] + ".<label for='tr" + i + "'>" + senstr + "</label></li>";
                        }
                        else
                        {
                            break;
                        }
                    }
                }
                else if (tixingStr == "多选题")
                {
                    for (int i = 0; i < 10; i++)
                    {
                        string senstr = row["tm_select" + i].ToString();
                        if (senstr != null && senstr != "")
                        {
                            // Same markup as the single-choice case except for the checkbox type,
                            // so any number of options can be checked.
                            htmlStr = htmlStr + "<li><input type=\"checkbox\" name=\"ansInput\"  id='tr" + i + "' value='" + ans[i] + "'/>" + ans[i] + ".<label for='tr" + i + "'>" + senstr + "</label></li>";
                        }
                        else
                        {
                            break;
                        }
                    }
                }
                else if (tixingStr == "判断题")
                {

                    for (int i = 0; i < 1; i++)
                    {
                        htmlStr = htmlStr + "<li><input type=\"radio\" name=\"ansInput\" value='1'/>对</li>";
                        htmlStr = htmlStr + "<li><input type=\"radio\" name=\"ansInput\" value='0'/>错</li>";
                    }
                }
            }

            htmlStr = htmlStr + "</ul></div>";
            htmlStr = htmlStr + "</body></html>";
            // Returns the full page, which ShowXuanXiang assigns to the browser as DocumentText.
            return htmlStr;
        }

        //显示题目
        private void ShowXuanXiang(int Q_ID)
        {
            string tmtest;
            // Rows[Q_ID] throws before DocumentText is touched when Q_ID is out of range, so the
            // previous page stays on screen.
            tmtest = tmContent(ZenbeTia_BEL.PublicProperty.dtquestion.Rows[Q_ID]);

            // Loading new DocumentText replaces the page, so any selection made on the previous
            // question is lost.
            tmweb.DocumentText = tmtest;
        }

        /// <summary>
        /// 确定答案
        /// </summary>
        private void btnBetermine_Click(object sender, EventArgs e)
        {
            // The current row index is recorded once per question, before the Tag branch, so it
            // serves as the accuracy denominator. Retries on the same question do not add to it,
            // and the division below never sees zero.
            if (!datiCount.Contains(Q_ID))
                datiCount.Add(Q_ID);
            //下一题
            if (btnBetermine.Tag + "" == "下一题")
            {
                try
                {
                    btnBetermine.Tag = "确定";   //按钮
                    // OneCount clears the verdict, answer and explanation of the finished question
                    // before the bounds check.
                    OneCount();      //初始化控件
                    // This condition still holds on the last row. The increment then steps past
                    // the end, the row access in ForQuestions throws, and the catch steps Q_ID
                    // back. RecordQuestions has already run for that last question by then.
                    if (Q_ID <= ZenbeTia_BEL.PublicProperty.dtquestion.Rows.Count - 1)
                    {
                        // Saves the question with its current selection before Q_ID moves on.
                        RecordQuestions();//保存题目
                        Q_ID = Q_ID + 1; //显示下一题
                        ForQuestions(); //显示题目
                        // The skip button is disabled once the last row is shown.
                        if (Q_ID == ZenbeTia_BEL.PublicProperty.dtquestion.Rows.Count - 1)
                        {
                            // This decides only the skip button. The grading button stays enabled
                            // so the last question can still be answered.
                            btnCdown.Enabled = false;
                        }
                        else
                        {
                            btnCdown.Enabled = true;
                        }
                    }
                    else
                    {
                        // Both buttons are disabled here, so nothing more can be done on this page
                        // until a new search succeeds.
                        MessageBox.Show("已经是最后一题了！");
                        btnBetermine.Enabled = false;
                        btnCdown.Enabled = false;
                    }
                }
                catch (Exception)
                {
                    // Undoes the increment that overran the last row.
                    Q_ID = Q_ID - 1;
                    MessageBox.Show("已经是最后一题了！");
                }
            }
            else if (btnBetermine.Tag + "" == "确定")  //确定答案
            {
                // The selection is read from the live browser document, so the grade uses whatever
                // is checked at the moment of the click.
                string result = AnserXuanZe(); //获取选择答案
                if (result == "")//如果没有选择答案
                {
                    MessageBox.Show("请选择你的答案");
                    return;
                }
                ////处理答案 A,B,CD 这种形式 
                while (result.IndexOf(",") > 0)
                {
                    // Every comma is removed, so "A,C" becomes "AC" to compare with tm_answer.
                    // IndexOf > 0 finds every comma, because AnserXuanZe never returns a leading
                    // comma.
                    result = result.Remove(result.IndexOf(","), 1);
                }
                // The comparison ignores case, and only tm_answer is trimmed. A true/false pick
                // yields "1" or "0". Multiple-choice letters come out in option order, so the
                // choice "AC" matches a stored "ac" but not "ca".
                if (result.ToLower() == ZenbeTia_BEL.PublicProperty.dtquestion.Rows[Q_ID]["tm_answer"].ToString().Trim().ToLower()) //判断选择的对不对
                {
                    // A correct answer still counts after earlier wrong tries. The Tag then
                    // changes to "下一题", so the same answer cannot be counted twice.
                    LastCount();
                    rightAnswerCount = rightAnswerCount + 1;
                    // Example: 3 right out of 4 answered gives 0.75, shown as "75%". The value is
                    // rounded to two places before scaling to a percentage.
                    double bl = (double)rightAnswerCount / datiCount.Count;
                    bl = Math.Round(bl, 2);
                    string blv = (bl * 100) + "%";
                    label4.Text = "正确题数：" + rightAnswerCount + "   正确率：" + blv;
                    // On the last row both buttons are disabled once it is answered correctly, so
                    // the session ends until the next search.
                    if (Q_ID == ZenbeTia_BEL.PublicProperty.dtquestion.Rows.Count - 1)
                    {
                        btnCdown.Enabled = false;
                        btnBetermine.Enabled = false;
                    }
                    //1.用户答对了
                    lblpinggu.Text = "您答对了！";
                    // The three images switch the button artwork to the next-question set, to
                    // match the Tag change that follows.
                    btnBetermine.BackImage1 = ZenbeTia.Properties.Resources.nextTmBtn001;
                    btnBetermine.BackImage2 = ZenbeTia.Properties.Resources.nextTmBtn002;
                    btnBetermine.BackImage3 = ZenbeTia.Properties.Resources.nextTmBtn003;
                    pictureBox1.Image = ZenbeTia.Properties.Resources.laugh01;
                    btnBetermine.Tag = "下一题";
                }
                else  //选择错误
                {
                    // The wrong-try counter, the faces and the accuracy label only advance when
                    // WrongQuestion returns true. Otherwise the click leaves the screen unchanged.
                    if (ZenbeTia_BLL.CalculationScore.WrongQuestion(Convert.ToInt32(ZenbeTia_BEL.PublicProperty.dtquestion.Rows[Q_ID]["tm_id"].ToString())))
                    {
                        //提交计数器加1
                        this.AnswerCount = this.AnswerCount + 1;
                        // label2 is the 答案评估 heading in front of the verdict text.
                        label2.Visible = true;

                        // The accuracy is refreshed on a wrong answer too, with this question
                        // already in datiCount. For example, 1 right out of 2 answered gives 0.5,
                        // shown as "50%".
                        double bl = (double)rightAnswerCount / datiCount.Count;
                        bl = Math.Round(bl, 2);
                        string blv = (bl * 100) + "%";
                        label4.Text = "正确题数：" + rightAnswerCount + "   正确率：" + blv;
                        //1.用户答错了
                        if (AnswerCount == 1)
                        {
                            pictureBox1.Image = ZenbeTia.Properties.Resources.cry01;
                            lblpinggu.Text = "您答错了！";
                        }
                        else if (AnswerCount == 2)
                        {
                            pictureBox1.Image = ZenbeTia.Properties.Resources.cry02;
                            lblpinggu.Text = "您又答错了！";
                        }
                        else if (AnswerCount == 3)
                        {
                            // The third wrong try uses the same text as the first but the third
                            // face image. It also reveals the answer, and the block after this
                            // branch closes the question.
                            pictureBox1.Image = ZenbeTia.Properties.Resources.cry03;
                            lblpinggu.Text = "您答错了！";
                            //显示正确答案
                            LastCount();
                        }
                    }
                }
            }

            //连续答错三次后,按钮变为下一题，并和他们显示正确答案
            if (this.AnswerCount > 2)
            {
                // Runs after whichever branch was taken above. Once AnswerCount passes 2 the
                // question is closed the same way as after a correct answer, and on the last row
                // both buttons are disabled.
                if (Q_ID == ZenbeTia_BEL.PublicProperty.dtquestion.Rows.Count - 1)
                {
                    btnCdown.Enabled = false;
                    btnBetermine.Enabled = false;
                }
                btnBetermine.Tag = "下一题";
                btnBetermine.BackImage1 = ZenbeTia.Properties.Resources.nextTmBtn001;
                btnBetermine.BackImage2 = ZenbeTia.Properties.Resources.nextTmBtn002;
                btnBetermine.BackImage3 = ZenbeTia.Properties.Resources.nextTmBtn003;
            }
        }

        /// <summary>
        /// 记录做过的题
        /// </summary>
        public void RecordQuestions()
        {
            // Duplicates are detected by title (tm_content), not by id, so two questions with the
            // same or empty content are recorded only once. A question with no selection is not
            // recorded.
            try
            {
                // This reads the page that still shows the current question, because the caller
                // runs it before Q_ID advances.
                string HaveAnswer = AnserXuanZe(); //保存已经做过的答案
                ZenbeTia_BEL.AB_HaveTheQuestions Ahq = new ZenbeTia_BEL.AB_HaveTheQuestions();
                // Convert.ToInt32 throws on a non-numeric tm_id, and the catch then shows the full
                // exception text instead of adding an entry.
                Ahq.Q_ID = Convert.ToInt32(ZenbeTia_BEL.PublicProperty.dtquestion.Rows[Q_ID]["tm_id"]);
                Ahq.Q_Title = ZenbeTia_BEL.PublicProperty.dtquestion.Rows[Q_ID]["tm_content"].ToString();
                Ahq.Q_Answer = ZenbeTia_BEL.PublicProperty.dtquestion.Rows[Q_ID]["tm_answer"].ToString();
                Ahq.Q_BASETX = ZenbeTia_BEL.PublicProperty.dtquestion.Rows[Q_ID]["tm_basetx"].ToString();
                Ahq.Q_HaveAnswer = HaveAnswer;
                // a counts the stored entries with a matching title; any non-zero count skips the
                // add.
                int a = 0;
                // AB_QuestionsList.list is static and is shared by every page that records
                // questions.
                for (int i = 0; i < ZenbeTia_BEL.AB_QuestionsList.list.Count; i++)
                {
                    if (ZenbeTia_BEL.AB_QuestionsList.list[i].Q_Title == Ahq.Q_Title)//判断是否重复加载
                    {
                        a = a + 1;
                    }
                }
                if (a == 0)
                {
                    if (Ahq.Q_HaveAnswer != "")
                    {
                        ZenbeTia_BEL.AB_QuestionsList.list.Add(Ahq);
                    }
                }
            }
            catch (Exception EE)
            {
                MessageBox.Show(EE.ToString());
            }
        }

        /// <summary>
        /// 清空控件
        /// </summary>
        public void OneCount()
        {
            // Resets per-question state and turns the button back into "确定". It must run before a
            // new question is shown.
            pictureBox1.Image = null;
            lblAn.Visible = false;
            txtParsing.Text = "";
            lblpinggu.Text = "";
            lblAnswer.Text = "";
            lblParsing.Visible = false;
            txtParsing.Visible = false;
            label2.Visible = false;
            // Resetting the try counter here is what gives each new question three fresh tries
            // before its answer is revealed.
            this.AnswerCount = 0;
            btnBetermine.Tag = "确定";
            btnBetermine.BackImage1 = ZenbeTia.Properties.Resources.sureBtn01;
            btnBetermine.BackImage2 = ZenbeTia.Properties.Resources.sureBtn02;
            btnBetermine.BackImage3 = ZenbeTia.Properties.Resources.sureBtn03;
        }

        /// <summary>
        /// 显示答案和解析
        /// </summary>
        public void LastCount()
        {
            // Shows the answer panel for row Q_ID. btnBetermine_Click calls it on a correct answer
            // and on the third wrong try.
            lblAn.Visible = true;
            lblParsing.Visible = true;
            label2.Visible = true;
            txtParsing.Visible = true;
            // An answer of "0" or "1" is shown as 错 or 对; any other answer is upper-cased, so
            // "acd" is shown as "ACD".
            if (ZenbeTia_BEL.PublicProperty.dtquestion.Rows[Q_ID]["tm_answer"].ToString().Trim() == "0" || ZenbeTia_BEL.PublicProperty.dtquestion.Rows[Q_ID]["tm_answer"].ToString().Trim() == "1")
            {
                lblAnswer.Text = ZenbeTia_BEL.PublicProperty.dtquestion.Rows[Q_ID]["tm_answer"].ToString().Trim() == "1" ? " 对" : "错";
            }
            else
            {
                lblAnswer.Text = ZenbeTia_BEL.PublicProperty.dtquestion.Rows[Q_ID]["tm_answer"].ToString().ToUpper();
            }
            // tm_explain fills the read-only explanation box. An empty value leaves the box blank
            // but still visible.
            txtParsing.Text = ZenbeTia_BEL.PublicProperty.dtquestion.Rows[Q_ID]["tm_explain"].ToString();
        }

        /// <summary>
        /// 获取选择的答案
        /// </summary>
        /// <returns></returns>
        private string AnserXuanZe()
        {
            // Collects the values of checked radio and checkbox inputs named ansInput, in document
            // order, joined by commas, for example "A,C". Any exception is swallowed and yields
            // "".
            string result = ""; //定义变量，用于存储选中控件中value值
            // doc is null if no page has been loaded yet. Its first use is inside the try, so the
            // NullReferenceException is caught and the result is "".
            HtmlDocument doc = tmweb.Document;//获取web浏览器的文档对象
            try
            {
                // Every input on the page is scanned, including the hidden answer input.
                HtmlElementCollection inputsCollection = doc.GetElementsByTagName("input");//获取标记为input的集合
                for (int i = 0; i < inputsCollection.Count; i++)//循环标记为input的集合
                {
                    if ((inputsCollection[i].GetAttribute("type").ToString() == "radio" || inputsCollection[i].GetAttribute("type").ToString() == "checkbox") && inputsCollection[i].GetAttribute("name").ToString() == "ansInput")//判断type属性的值为"radio"，或"checkbox"，并且name属性值为"ansInput"的控件
                    {
                        // Here the "checked" attribute reads as "True" or "False", so bool.Parse
                        // works.
                        if (bool.Parse(inputsCollection[i].GetAttribute("checked")))//控件的选择状态为“checked”，意为被选择
                        {
                            string strValue = inputsCollection[i].GetAttribute("value");//获取控件的值
                            // For example, checking A and then C appends ",A" and ",C", giving
                            // ",A,C" before the trim below.
                            result += "," + strValue;//将获取的值存储到自定义的变量中
                        }
                    }
                    else if (inputsCollection[i].GetAttribute("type").ToString() == "hidden")//否则如果type属性的值为"hidden"
                    {

                        continue;//继续
                    }
                }
                if (result != "")//判断自定义变量不为空
                {
                    // Removes the leading comma that the first append added.
                    result = result.Substring(1);//截取result变量中从索引为1的字符至字符串的末尾
                }
            }
            catch (Exception)
            {

            }

            return result;//返回result变量的值

        }

        /// <summary>
        /// 下一题
        /// </summary>
        private void btnCdown_Click(object sender, EventArgs e)
        {
            // Skipping moves on without recording the question or counting it as answered. Running
            // past the end is undone the same way as in btnBetermine_Click.
            try
            {
                if (Q_ID <= ZenbeTia_BEL.PublicProperty.dtquestion.Rows.Count - 1)
                {
                    // Q_ID moves before OneCount and ForQuestions so that the new row is the one
                    // drawn. The skipped question never enters datiCount, so it does not lower the
                    // accuracy.
                    Q_ID = Q_ID + 1; //显示下一题
                    OneCount();      //初始化控件
                    ForQuestions(); //显示题目
                }
                else
                {
                    MessageBox.Show("已经是最后一题了！");
                }
            }
            catch (Exception)
            {
                Q_ID = Q_ID - 1;
                MessageBox.Show("已经是最后一题了！");
            }
        }

        /// <summary>
        /// Releases the designer container, then lets the base control dispose itself and its child
        /// controls.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the layout: the title label, the top filter bar with the search button and score
        /// label, the info panel, the browser panel, and the bottom answer panel with the two
        /// buttons. btnBetermine starts with Tag "确定", the state its click handler reads first.
        /// </summary>
        private void InitializeComponent()
        {
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.panel2 = new System.Windows.Forms.Panel();
            this.lblTestCount = new System.Windows.Forms.Label();
            this.lblpinggu = new System.Windows.Forms.Label();
            this.labelTesetPanel = new System.Windows.Forms.Panel();
            this.label2 = new System.Windows.Forms.Label();
            this.txCom = new System.Windows.Forms.ComboBox();
            this.ndcom = new System.Windows.Forms.ComboBox();
            this.lblAnswer = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.txtParsing = new System.Windows.Forms.TextBox();
            this.lblParsing = new System.Windows.Forms.Label();
            this.pageTmTop = new System.Windows.Forms.Panel();
            this.panelTop = new System.Windows.Forms.Panel();
            this.userButtonControl3 = new ZenbeTia.Controls.UserButtonControl();
            this.label3 = new System.Windows.Forms.Label();
            this.nodeName = new System.Windows.Forms.Label();
            this.panelInfo = new System.Windows.Forms.Panel();
            this.tmweb = new System.Windows.Forms.WebBrowser();
            this.tmPanel = new System.Windows.Forms.Panel();
            this.panel1 = new System.Windows.Forms.Panel();
            this.tmAnsPanel = new System.Windows.Forms.Panel();
            this.lblAn = new System.Windows.Forms.Label();
            this.btnCdown = new ZenbeTia.Controls.UserButtonControl();
            this.btnBetermine = new ZenbeTia.Controls.UserButtonControl();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            this.labelTesetPanel.SuspendLayout();
            this.pageTmTop.SuspendLayout();
            this.tmPanel.SuspendLayout();
            this.panel1.SuspendLayout();
            this.tmAnsPanel.SuspendLayout();
            this.SuspendLayout();
            // 
            // pictureBox1
            // 
            this.pictureBox1.Location = new System.Drawing.Point(89, 4);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(60, 58);
            this.pictureBox1.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
            this.pictureBox1.TabIndex = 125;
            this.pictureBox1.TabStop = false;
            // 
            // panel2
            // 
            this.panel2.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.panel2.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(218)))), ((int)(((byte)(218)))), ((int)(((byte)(218)))));
            this.panel2.Location = new System.Drawing.Point(0, 31);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(601, 1);
            this.panel2.TabIndex = 120;
            // 
            // lblTestCount
            // 
            this.lblTestCount.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lblTestCount.BackColor = System.Drawing.Color.Gainsboro;
            this.lblTestCount.Font = new System.Drawing.Font("新宋体", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblTestCount.Location = new System.Drawing.Point(1, 0);
            this.lblTestCount.Margin = new System.Windows.Forms.Padding(0);
            this.lblTestCount.Name = "lblTestCount";
            this.lblTestCount.Size = new System.Drawing.Size(597, 19);
            this.lblTestCount.TabIndex = 117;
            // 
            // lblpinggu
            // 
            this.lblpinggu.AutoSize = true;
            this.lblpinggu.ForeColor = System.Drawing.Color.Black;
            this.lblpinggu.Location = new System.Drawing.Point(164, 33);
            this.lblpinggu.Name = "lblpinggu";
            this.lblpinggu.Size = new System.Drawing.Size(0, 12);
            this.lblpinggu.TabIndex = 126;
            // 
            // labelTesetPanel
            // 
            this.labelTesetPanel.Controls.Add(this.lblTestCount);
            this.labelTesetPanel.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.labelTesetPanel.Location = new System.Drawing.Point(0, 64);
            this.labelTesetPanel.Name = "labelTesetPanel";
            this.labelTesetPanel.Size = new System.Drawing.Size(599, 19);
            this.labelTesetPanel.TabIndex = 114;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(16, 33);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(65, 12);
            this.label2.TabIndex = 124;
            this.label2.Text = "答案评估：";
            this.label2.Visible = false;
            // 
            // txCom
            // 
            this.txCom.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.txCom.FormattingEnabled = true;
            this.txCom.Location = new System.Drawing.Point(148, 39);
            this.txCom.Name = "txCom";
            this.txCom.Size = new System.Drawing.Size(70, 20);
            this.txCom.TabIndex = 111;
            // 
            // ndcom
            // 
            this.ndcom.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.ndcom.FormattingEnabled = true;
            this.ndcom.Location = new System.Drawing.Point(37, 39);
            this.ndcom.Name = "ndcom";
            this.ndcom.Size = new System.Drawing.Size(70, 20);
            this.ndcom.TabIndex = 109;
            // 
            // lblAnswer
            // 
            this.lblAnswer.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lblAnswer.AutoEllipsis = true;
            this.lblAnswer.ForeColor = System.Drawing.SystemColors.ControlText;
            this.lblAnswer.Location = new System.Drawing.Point(303, 23);
            this.lblAnswer.Name = "lblAnswer";
            this.lblAnswer.Size = new System.Drawing.Size(271, 31);
            this.lblAnswer.TabIndex = 123;
            this.lblAnswer.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(113, 42);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(35, 12);
            this.label6.TabIndex = 110;
            this.label6.Text = "题型:";
            // 
            // label4
            // 
            this.label4.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.label4.Location = new System.Drawing.Point(409, 42);
            this.label4.Margin = new System.Windows.Forms.Padding(0);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(175, 15);
            this.label4.TabIndex = 113;
            this.label4.Text = "正确题数：0   正确率：0%";
            // 
            // txtParsing
            // 
            this.txtParsing.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.txtParsing.BackColor = System.Drawing.SystemColors.Menu;
            this.txtParsing.ForeColor = System.Drawing.SystemColors.ControlText;
            this.txtParsing.Location = new System.Drawing.Point(89, 65);
            this.txtParsing.Multiline = true;
            this.txtParsing.Name = "txtParsing";
            this.txtParsing.ReadOnly = true;
            this.txtParsing.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.txtParsing.Size = new System.Drawing.Size(505, 38);
            this.txtParsing.TabIndex = 122;
            this.txtParsing.Visible = false;
            // 
            // lblParsing
            // 
            this.lblParsing.AutoSize = true;
            this.lblParsing.ForeColor = System.Drawing.SystemColors.ControlText;
            this.lblParsing.Location = new System.Drawing.Point(16, 69);
            this.lblParsing.Name = "lblParsing";
            this.lblParsing.Size = new System.Drawing.Size(65, 12);
            this.lblParsing.TabIndex = 121;
            this.lblParsing.Text = "答案解析：";
            this.lblParsing.Visible = false;
            // 
            // pageTmTop
            // 
            this.pageTmTop.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(249)))), ((int)(((byte)(249)))), ((int)(((byte)(249)))));
            this.pageTmTop.Controls.Add(this.panel2);
            this.pageTmTop.Controls.Add(this.panelTop);
            this.pageTmTop.Controls.Add(this.labelTesetPanel);
            this.pageTmTop.Controls.Add(this.userButtonControl3);
            this.pageTmTop.Controls.Add(this.txCom);
            this.pageTmTop.Controls.Add(this.label4);
            this.pageTmTop.Controls.Add(this.label6);
            this.pageTmTop.Controls.Add(this.ndcom);
            this.pageTmTop.Controls.Add(this.label3);
            this.pageTmTop.Dock = System.Windows.Forms.DockStyle.Top;
            this.pageTmTop.Location = new System.Drawing.Point(0, 0);
            this.pageTmTop.Name = "pageTmTop";
            this.pageTmTop.Size = new System.Drawing.Size(599, 83);
            this.pageTmTop.TabIndex = 119;
            // 
            // panelTop
            // 
            this.panelTop.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(237)))), ((int)(((byte)(237)))), ((int)(((byte)(237)))));
            this.panelTop.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelTop.Location = new System.Drawing.Point(0, 0);
            this.panelTop.Margin = new System.Windows.Forms.Padding(0);
            this.panelTop.Name = "panelTop";
            this.panelTop.Size = new System.Drawing.Size(599, 22);
            this.panelTop.TabIndex = 115;
            // 
            // userButtonControl3
            // 
            this.userButtonControl3.BackColor = System.Drawing.Color.Transparent;
            this.userButtonControl3.BackImage1 = ZenbeTia.Properties.Resources.searchBtn01;
            this.userButtonControl3.BackImage2 = ZenbeTia.Properties.Resources.searchBtn02;
            this.userButtonControl3.BackImage3 = ZenbeTia.Properties.Resources.searchBtn03;
            this.userButtonControl3.ButtonText = null;
            this.userButtonControl3.Cursor = System.Windows.Forms.Cursors.Hand;
            this.userButtonControl3.Location = new System.Drawing.Point(224, 33);
            this.userButtonControl3.Name = "userButtonControl3";
            this.userButtonControl3.Size = new System.Drawing.Size(110, 31);
            this.userButtonControl3.TabIndex = 112;
            this.userButtonControl3.Click += new System.EventHandler(this.userButtonControl3_Click);
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(3, 43);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(35, 12);
            this.label3.TabIndex = 108;
            this.label3.Text = "难度:";
            // 
            // nodeName
            // 
            this.nodeName.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.nodeName.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(237)))), ((int)(((byte)(237)))), ((int)(((byte)(237)))));
            this.nodeName.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.nodeName.Location = new System.Drawing.Point(0, 1);
            this.nodeName.Margin = new System.Windows.Forms.Padding(0);
            this.nodeName.Name = "nodeName";
            this.nodeName.Size = new System.Drawing.Size(599, 30);
            this.nodeName.TabIndex = 121;
            this.nodeName.Text = "章节练习";
            this.nodeName.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // panelInfo
            // 
            this.panelInfo.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.panelInfo.BackColor = System.Drawing.Color.Transparent;
            this.panelInfo.BackgroundImage = ZenbeTia.Properties.Resources.tmInfo_first_1;
            this.panelInfo.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.panelInfo.Location = new System.Drawing.Point(0, 63);
            this.panelInfo.Name = "panelInfo";
            this.panelInfo.Size = new System.Drawing.Size(598, 487);
            this.panelInfo.TabIndex = 124;
            // 
            // tmweb
            // 
            this.tmweb.AllowWebBrowserDrop = false;
            this.tmweb.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.tmweb.IsWebBrowserContextMenuEnabled = false;
            this.tmweb.Location = new System.Drawing.Point(1, 84);
            this.tmweb.MinimumSize = new System.Drawing.Size(20, 20);
            this.tmweb.Name = "tmweb";
            this.tmweb.Size = new System.Drawing.Size(596, 318);
            this.tmweb.TabIndex = 0;
            this.tmweb.WebBrowserShortcutsEnabled = false;
            // 
            // tmPanel
            // 
            this.tmPanel.Controls.Add(this.tmweb);
            this.tmPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tmPanel.Location = new System.Drawing.Point(0, 0);
            this.tmPanel.Name = "tmPanel";
            this.tmPanel.Size = new System.Drawing.Size(599, 403);
            this.tmPanel.TabIndex = 123;
            // 
            // panel1
            // 
            this.panel1.BackColor = System.Drawing.Color.White;
            this.panel1.Controls.Add(this.tmAnsPanel);
            this.panel1.Controls.Add(this.btnCdown);
            this.panel1.Controls.Add(this.btnBetermine);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel1.Location = new System.Drawing.Point(0, 403);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(599, 148);
            this.panel1.TabIndex = 122;
            // 
            // tmAnsPanel
            // 
            this.tmAnsPanel.BackColor = System.Drawing.Color.White;
            this.tmAnsPanel.Controls.Add(this.lblpinggu);
            this.tmAnsPanel.Controls.Add(this.pictureBox1);
            this.tmAnsPanel.Controls.Add(this.label2);
            this.tmAnsPanel.Controls.Add(this.lblAnswer);
            this.tmAnsPanel.Controls.Add(this.txtParsing);
            this.tmAnsPanel.Controls.Add(this.lblParsing);
            this.tmAnsPanel.Controls.Add(this.lblAn);
            this.tmAnsPanel.Dock = System.Windows.Forms.DockStyle.Top;
            this.tmAnsPanel.Location = new System.Drawing.Point(0, 0);
            this.tmAnsPanel.Name = "tmAnsPanel";
            this.tmAnsPanel.Size = new System.Drawing.Size(599, 104);
            this.tmAnsPanel.TabIndex = 127;
            // 
            // lblAn
            // 
            this.lblAn.AutoSize = true;
            this.lblAn.ForeColor = System.Drawing.SystemColors.ControlText;
            this.lblAn.Location = new System.Drawing.Point(232, 33);
            this.lblAn.Name = "lblAn";
            this.lblAn.Size = new System.Drawing.Size(65, 12);
            this.lblAn.TabIndex = 120;
            this.lblAn.Text = "正确答案：";
            this.lblAn.Visible = false;
            // 
            // btnCdown
            // 
            this.btnCdown.BackColor = System.Drawing.Color.Transparent;
            this.btnCdown.BackImage1 = ZenbeTia.Properties.Resources.nextTmBtn01;
            this.btnCdown.BackImage2 = ZenbeTia.Properties.Resources.nextTmBtn02;
            this.btnCdown.BackImage3 = ZenbeTia.Properties.Resources.nextTmBtn03;
            this.btnCdown.BaseColor = System.Drawing.Color.Transparent;
            this.btnCdown.ButtonText = "确定";
            this.btnCdown.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnCdown.ForeColor = System.Drawing.Color.Transparent;
            this.btnCdown.Location = new System.Drawing.Point(174, 110);
            this.btnCdown.Name = "btnCdown";
            this.btnCdown.Size = new System.Drawing.Size(130, 35);
            this.btnCdown.TabIndex = 125;
            this.btnCdown.Click += new System.EventHandler(this.btnCdown_Click);
            // 
            // btnBetermine
            // 
            this.btnBetermine.BackColor = System.Drawing.Color.Transparent;
            this.btnBetermine.BackImage1 = ZenbeTia.Properties.Resources.sureBtn01;
            this.btnBetermine.BackImage2 = ZenbeTia.Properties.Resources.sureBtn02;
            this.btnBetermine.BackImage3 = ZenbeTia.Properties.Resources.sureBtn03;
            this.btnBetermine.BaseColor = System.Drawing.Color.Transparent;
            this.btnBetermine.ButtonText = "确定";
            this.btnBetermine.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnBetermine.ForeColor = System.Drawing.Color.Transparent;
            this.btnBetermine.Location = new System.Drawing.Point(18, 110);
            this.btnBetermine.Name = "btnBetermine";
            this.btnBetermine.Size = new System.Drawing.Size(130, 35);
            this.btnBetermine.TabIndex = 126;
            this.btnBetermine.Tag = "确定";
            this.btnBetermine.Click += new System.EventHandler(this.btnBetermine_Click);
            // 
            // UC_TMPAGE
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.panelInfo);
            this.Controls.Add(this.nodeName);
            this.Controls.Add(this.pageTmTop);
            this.Controls.Add(this.tmPanel);
            this.Controls.Add(this.panel1);
            this.Margin = new System.Windows.Forms.Padding(0);
            this.Name = "UC_TMPAGE";
            this.Size = new System.Drawing.Size(599, 551);
            this.Load += new System.EventHandler(this.UC_TMPAGE_Load);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            this.labelTesetPanel.ResumeLayout(false);
            this.pageTmTop.ResumeLayout(false);
            this.pageTmTop.PerformLayout();
            this.tmPanel.ResumeLayout(false);
            this.panel1.ResumeLayout(false);
            this.tmAnsPanel.ResumeLayout(false);
            this.tmAnsPanel.PerformLayout();
            this.ResumeLayout(false);

        }

        /// <summary>
        /// 从0开始做这道题
        /// </summary>
        public static int Q_ID = 0;
        /// <summary>
        /// 正确的题数
        /// </summary>
        public static int rightAnswerCount = 0;
        private System.Windows.Forms.PictureBox pictureBox1;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.Label lblTestCount;
        /// <summary>
        /// Shows the verdict text for the latest submission; OneCount clears it.
        /// </summary>
        private System.Windows.Forms.Label lblpinggu;
        private System.Windows.Forms.Panel labelTesetPanel;
        private ZenbeTia.Controls.UserButtonControl userButtonControl3;
        /// <summary>
        /// Heading in front of the verdict, shown after any counted answer and hidden again by
        /// OneCount.
        /// </summary>
        private System.Windows.Forms.Label label2;
        /// <summary>
        /// Type filter. Its displayed name goes to the search as is, 全部 included.
        /// </summary>
        private System.Windows.Forms.ComboBox txCom;
        /// <summary>
        /// Difficulty filter, bound to difflist.
        /// </summary>
        private System.Windows.Forms.ComboBox ndcom;
        private System.Windows.Forms.Label lblAnswer;
        private System.Windows.Forms.Label label6;
        /// <summary>
        /// Shows the right count and accuracy. A search that returns rows resets it.
        /// </summary>
        private System.Windows.Forms.Label label4;
        /// <summary>
        /// Read-only box that holds the tm_explain text shown by LastCount.
        /// </summary>
        private System.Windows.Forms.TextBox txtParsing;
        private System.Windows.Forms.Label lblParsing;
        private System.Windows.Forms.Panel pageTmTop;
        private System.Windows.Forms.Panel panelTop;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label nodeName;
        /// <summary>
        /// Its Tag holds the mode, 确定 or 下一题, that btnBetermine_Click branches on; OneCount and the
        /// grading code switch it.
        /// </summary>
        private ZenbeTia.Controls.UserButtonControl btnBetermine;
        /// <summary>
        /// Covers the browser area until a search returns rows and is shown again when a search
        /// finds none.
        /// </summary>
        private System.Windows.Forms.Panel panelInfo;
        /// <summary>
        /// Hosts the generated question page, from which AnserXuanZe reads the checked inputs.
        /// </summary>
        private System.Windows.Forms.WebBrowser tmweb;
        private System.Windows.Forms.Panel tmPanel;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Panel tmAnsPanel;
        private System.Windows.Forms.Label lblAn;
        /// <summary>
        /// Moves to the next row without grading or recording the current one.
        /// </summary>
        private ZenbeTia.Controls.UserButtonControl btnCdown;
    }
}
