using Xunit;

namespace CYDAREL.OA.Sys.Tests
{
    /// <summary>The rules and error paths the Sys jobs rest on.</summary>
    public class SysRuleTests : SysTestBase
    {
        [Fact]
        public void A_duplicate_user_name_is_refused()
        {
            Assert.Contains("用户名已经存在", Post("SysUserAddAction", "UserName=admin&FullName=x"));
        }

        [Fact]
        public void A_missing_id_gets_the_message_not_a_page()
        {
            Assert.Contains("数据不存在", Get("SysMenuEdit", 987654321L));
            Assert.Contains("数据不存在", Get("SysUserDelete", 987654321L));
        }

        [Fact]
        public void A_validation_rule_refuses_a_form()
        {
            Post("SysValidatorEntityAddAction", "EntityName=SysTable");
            Post("SysValidatorConfigAddAction", "EntityName=SysTable&FieldName=Remark&Description=备注&FieldType=String&Required=true");
            try
            {
                Assert.Contains("必须填写备注信息", Post("SysTableAddAction", "TableName=v" + Tag + "&TableDescription=d"));
                Assert.Contains("\"Successful\":false", SysSite.Host.Run("Main", "ValidatorFormToJSON", "", "TableName=v", "SysTable"));
                Assert.Contains("\"Successful\":true", SysSite.Host.Run("Main", "ValidatorFormToJSON", "", "Remark=r", "SysTable"));
                Assert.DoesNotContain("v" + Tag, LastPage("SysTableList"));
            }
            finally
            {
                var rule = IdAfter(Get("SysValidatorConfigList", "SysTable"), "Remark", "SysValidatorConfigEdit");
                Get("SysValidatorConfigDelete", rule);
                Get("SysValidatorEntityDelete", IdAfter(Get("SysValidatorEntityList"), "SysTable", "SysValidatorEntityEdit"));
            }
        }
    }
}
