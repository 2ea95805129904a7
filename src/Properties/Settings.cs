namespace CUSTPOS.Properties
{
    using System.Configuration;

    /// <summary>
    /// The program's settings, read from App.config (CUSTPOS.exe.config).
    /// </summary>
    internal sealed class Settings : ApplicationSettingsBase
    {
        public static Settings Default { get; } = (Settings)Synchronized(new Settings());

        /// <summary>The database name on the SQL Server.</summary>
        [ApplicationScopedSetting]
        [DefaultSettingValue("CUSTPOS")]
        public string SQlDatabase
        {
            get { return (string)this["SQlDatabase"]; }
        }

        /// <summary>The SQL Server's address and port, as "host,port".</summary>
        [ApplicationScopedSetting]
        [DefaultSettingValue("127.0.0.1,14330")]
        public string SqlServer
        {
            get { return (string)this["SqlServer"]; }
        }

        /// <summary>The store this program runs for: its n_customer.F_SEQ.</summary>
        [ApplicationScopedSetting]
        [DefaultSettingValue("1")]
        public string StoreSeq
        {
            get { return (string)this["StoreSeq"]; }
        }
    }
}
