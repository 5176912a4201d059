namespace zenvoVik.Properties
{
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.VisualStudio.Editors.SettingsDesigner.SettingsSingleFileGenerator", "16.10.0.0")]
    internal sealed partial class Settings : global::System.Configuration.ApplicationSettingsBase
    {
        private static Settings defaultInstance = ((Settings)(global::System.Configuration.ApplicationSettingsBase.Synchronized(new Settings())));

        public static Settings Default
        {
            get
            {
                return defaultInstance;
            }
        }

        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("DataSource=localhost;Port=3050;Database=/var/lib/firebird/3.0/data/zenvovik_tanka.fdb;User=ZENVOVIK;Password=zenvovik;Charset=UTF8")]
        public string TankaDatabase
        {
            get
            {
                return ((string)(this["TankaDatabase"]));
            }
        }
    }
}
