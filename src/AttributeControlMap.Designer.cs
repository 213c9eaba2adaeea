namespace FENLEVIA.UserClient
{
    using System.Configuration;
    
    
    public class AttributeControlMap : global::System.Configuration.ApplicationSettingsBase {
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        public string UserName { get; set; }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        public string Password { get; set; }
    }
}
