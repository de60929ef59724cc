namespace ColorCombo.Properties
{
    internal sealed partial class Settings : global::System.Configuration.ApplicationSettingsBase
    {
        private static Settings defaultInstance = ((Settings)(global::System.Configuration.ApplicationSettingsBase.Synchronized(new Settings())));

        public static Settings Default
        {
            get { return defaultInstance; }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("True")]
        public bool UpgradeSettings
        {
            get { return ((bool)(this["UpgradeSettings"])); }
            set { this["UpgradeSettings"] = value; }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool Fahrenheight
        {
            get { return ((bool)(this["Fahrenheight"])); }
            set { this["Fahrenheight"] = value; }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool Celsius
        {
            get { return ((bool)(this["Celsius"])); }
            set { this["Celsius"] = value; }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("True")]
        public bool doAlerts
        {
            get { return ((bool)(this["doAlerts"])); }
            set { this["doAlerts"] = value; }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("True")]
        public bool doAmberAlerts
        {
            get { return ((bool)(this["doAmberAlerts"])); }
            set { this["doAmberAlerts"] = value; }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("True")]
        public bool AlertAcknowledged
        {
            get { return ((bool)(this["AlertAcknowledged"])); }
            set { this["AlertAcknowledged"] = value; }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool NewAlert
        {
            get { return ((bool)(this["NewAlert"])); }
            set { this["NewAlert"] = value; }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("True")]
        public bool showWarningIcon
        {
            get { return ((bool)(this["showWarningIcon"])); }
            set { this["showWarningIcon"] = value; }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool AtaGlanceVisable
        {
            get { return ((bool)(this["AtaGlanceVisable"])); }
            set { this["AtaGlanceVisable"] = value; }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("True")]
        public bool autoPopup
        {
            get { return ((bool)(this["autoPopup"])); }
            set { this["autoPopup"] = value; }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("True")]
        public bool showPower
        {
            get { return ((bool)(this["showPower"])); }
            set { this["showPower"] = value; }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("True")]
        public bool EnablePowerSave
        {
            get { return ((bool)(this["EnablePowerSave"])); }
            set { this["EnablePowerSave"] = value; }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("True")]
        public bool Sounds
        {
            get { return ((bool)(this["Sounds"])); }
            set { this["Sounds"] = value; }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("True")]
        public bool DoTimeZone
        {
            get { return ((bool)(this["DoTimeZone"])); }
            set { this["DoTimeZone"] = value; }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool PopExpired
        {
            get { return ((bool)(this["PopExpired"])); }
            set { this["PopExpired"] = value; }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool MovingTemp
        {
            get { return ((bool)(this["MovingTemp"])); }
            set { this["MovingTemp"] = value; }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool RadarVisible
        {
            get { return ((bool)(this["RadarVisible"])); }
            set { this["RadarVisible"] = value; }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("0")]
        public int VoiceSpeed
        {
            get { return ((int)(this["VoiceSpeed"])); }
            set { this["VoiceSpeed"] = value; }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("100")]
        public int VoiceVolume
        {
            get { return ((int)(this["VoiceVolume"])); }
            set { this["VoiceVolume"] = value; }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("0")]
        public int tempX
        {
            get { return ((int)(this["tempX"])); }
            set { this["tempX"] = value; }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("0")]
        public int TempY
        {
            get { return ((int)(this["TempY"])); }
            set { this["TempY"] = value; }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("2000-01-01")]
        public global::System.DateTime SpeakEffectivetime
        {
            get { return ((global::System.DateTime)(this["SpeakEffectivetime"])); }
            set { this["SpeakEffectivetime"] = value; }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("2000-01-01")]
        public global::System.DateTime SpeakExpiretime
        {
            get { return ((global::System.DateTime)(this["SpeakExpiretime"])); }
            set { this["SpeakExpiretime"] = value; }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("2000-01-01")]
        public global::System.DateTime RefreshTime
        {
            get { return ((global::System.DateTime)(this["RefreshTime"])); }
            set { this["RefreshTime"] = value; }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("White")]
        public global::System.Drawing.Color PopBackground
        {
            get { return ((global::System.Drawing.Color)(this["PopBackground"])); }
            set { this["PopBackground"] = value; }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("Black")]
        public global::System.Drawing.Color PopForecolor
        {
            get { return ((global::System.Drawing.Color)(this["PopForecolor"])); }
            set { this["PopForecolor"] = value; }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("White")]
        public global::System.Drawing.Color TempColor
        {
            get { return ((global::System.Drawing.Color)(this["TempColor"])); }
            set { this["TempColor"] = value; }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("Tahoma, 8.25pt")]
        public global::System.Drawing.Font myFont
        {
            get { return ((global::System.Drawing.Font)(this["myFont"])); }
            set { this["myFont"] = value; }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string IconSetPath
        {
            get { return ((string)(this["IconSetPath"])); }
            set { this["IconSetPath"] = value; }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string Location
        {
            get { return ((string)(this["Location"])); }
            set { this["Location"] = value; }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string LocationCode
        {
            get { return ((string)(this["LocationCode"])); }
            set { this["LocationCode"] = value; }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string LocationName
        {
            get { return ((string)(this["LocationName"])); }
            set { this["LocationName"] = value; }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string myCounty
        {
            get { return ((string)(this["myCounty"])); }
            set { this["myCounty"] = value; }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string myState
        {
            get { return ((string)(this["myState"])); }
            set { this["myState"] = value; }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string CountyCode
        {
            get { return ((string)(this["CountyCode"])); }
            set { this["CountyCode"] = value; }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string CountyZone
        {
            get { return ((string)(this["CountyZone"])); }
            set { this["CountyZone"] = value; }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("0")]
        public string TimeZoneHour
        {
            get { return ((string)(this["TimeZoneHour"])); }
            set { this["TimeZoneHour"] = value; }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("0")]
        public string TineZoneMin
        {
            get { return ((string)(this["TineZoneMin"])); }
            set { this["TineZoneMin"] = value; }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string TimeZone
        {
            get { return ((string)(this["TimeZone"])); }
            set { this["TimeZone"] = value; }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string Latitude
        {
            get { return ((string)(this["Latitude"])); }
            set { this["Latitude"] = value; }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string Longitude
        {
            get { return ((string)(this["Longitude"])); }
            set { this["Longitude"] = value; }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("6:00 AM")]
        public string SunRise
        {
            get { return ((string)(this["SunRise"])); }
            set { this["SunRise"] = value; }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("6:00 PM")]
        public string SunSet
        {
            get { return ((string)(this["SunSet"])); }
            set { this["SunSet"] = value; }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string AlertEvent
        {
            get { return ((string)(this["AlertEvent"])); }
            set { this["AlertEvent"] = value; }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string AlertArea
        {
            get { return ((string)(this["AlertArea"])); }
            set { this["AlertArea"] = value; }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string AlertDescription
        {
            get { return ((string)(this["AlertDescription"])); }
            set { this["AlertDescription"] = value; }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string AlertTitle
        {
            get { return ((string)(this["AlertTitle"])); }
            set { this["AlertTitle"] = value; }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string WeatherAlertDate
        {
            get { return ((string)(this["WeatherAlertDate"])); }
            set { this["WeatherAlertDate"] = value; }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string EffectiveDate
        {
            get { return ((string)(this["EffectiveDate"])); }
            set { this["EffectiveDate"] = value; }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string EffectiveTime
        {
            get { return ((string)(this["EffectiveTime"])); }
            set { this["EffectiveTime"] = value; }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string ExpireDate
        {
            get { return ((string)(this["ExpireDate"])); }
            set { this["ExpireDate"] = value; }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string ExpireTime
        {
            get { return ((string)(this["ExpireTime"])); }
            set { this["ExpireTime"] = value; }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string LocalNOAA
        {
            get { return ((string)(this["LocalNOAA"])); }
            set { this["LocalNOAA"] = value; }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string NOAAlink
        {
            get { return ((string)(this["NOAAlink"])); }
            set { this["NOAAlink"] = value; }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string RadarOffice
        {
            get { return ((string)(this["RadarOffice"])); }
            set { this["RadarOffice"] = value; }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string CurrentTemp
        {
            get { return ((string)(this["CurrentTemp"])); }
            set { this["CurrentTemp"] = value; }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string PopTime
        {
            get { return ((string)(this["PopTime"])); }
            set { this["PopTime"] = value; }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string PopTemp
        {
            get { return ((string)(this["PopTemp"])); }
            set { this["PopTemp"] = value; }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string PopFeelsLike
        {
            get { return ((string)(this["PopFeelsLike"])); }
            set { this["PopFeelsLike"] = value; }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string PopCurrent
        {
            get { return ((string)(this["PopCurrent"])); }
            set { this["PopCurrent"] = value; }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string PopPicture
        {
            get { return ((string)(this["PopPicture"])); }
            set { this["PopPicture"] = value; }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string PopHumidity
        {
            get { return ((string)(this["PopHumidity"])); }
            set { this["PopHumidity"] = value; }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string PopVisibility
        {
            get { return ((string)(this["PopVisibility"])); }
            set { this["PopVisibility"] = value; }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string PopPressure
        {
            get { return ((string)(this["PopPressure"])); }
            set { this["PopPressure"] = value; }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string PopWinds
        {
            get { return ((string)(this["PopWinds"])); }
            set { this["PopWinds"] = value; }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string PopGust
        {
            get { return ((string)(this["PopGust"])); }
            set { this["PopGust"] = value; }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string POPuv
        {
            get { return ((string)(this["POPuv"])); }
            set { this["POPuv"] = value; }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string PopHigh
        {
            get { return ((string)(this["PopHigh"])); }
            set { this["PopHigh"] = value; }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string PopLow
        {
            get { return ((string)(this["PopLow"])); }
            set { this["PopLow"] = value; }
        }
    }
}
