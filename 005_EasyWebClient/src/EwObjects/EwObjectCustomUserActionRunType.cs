/*
 * How a custom user action runs; WebScript aliases ScriptSimple, value 0.
 */
namespace EasyWeb.Client.EwObjects
{
    public enum EwObjectCustomUserActionRunType
    {
        ScriptSimple
        ,ScriptWithReport
        ,HtmlDialog
        ,WebScript = ScriptSimple
    }
}
