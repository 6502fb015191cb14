/*
 * Holds the notification name CustomHeadProxy sends once the server confirms the default avatar.
 */
namespace Game.Brivotra
{
    public class CustomHeadNameDef
    {
        /// <summary>
        /// 使用默认头像
        /// </summary>
        public const string UseDefaultRoleHead = @"UseDefaultRoleHead";
    }
}
