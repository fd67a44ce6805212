using Xunit;
using ZenbeTia_BLL;

namespace ZenbeTia.Tests
{
    public class SmokeTests : DbTest
    {
        [Fact]
        public void Smoke()
        {
            Exec("insert into galrilix_tmdetail(tm_content,tm_basetx) values('x','单选题')");
            Assert.Equal(1, SelectTestQuestions.SelectAllQuestionCount());
        }
    }
}
