namespace Norravo.DRANENEX.Shared.Entities
{
	using System;
	using System.Text;
	using System.Xml.Serialization;

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.1432")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class ProtoSettingsScheduleType {
        
        private bool isEnabledField;
        
        private ProtoScheduleMode modeField;
        
        private System.DateTime startDateField;
        
        private bool startDateFieldSpecified;
        
        private int everyDaysField;
        
        private int everyWeeksField;
        
        private string weekDaysField;
        
        private ProtoScheduleMonthlyModeType monthlyModeField;
        
        private string monthDaysField;
        
        private ProtoMonthWeekDaysMode monthWeekDaysField;
        
        private string yearMonthsField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public bool isEnabled {
            get {
                return this.isEnabledField;
            }
            set {
                this.isEnabledField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public ProtoScheduleMode mode {
            get {
                return this.modeField;
            }
            set {
                this.modeField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public System.DateTime startDate {
            get {
                return this.startDateField;
            }
            set {
                this.startDateField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool startDateSpecified {
            get {
                return this.startDateFieldSpecified;
            }
            set {
                this.startDateFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public int everyDays {
            get {
                return this.everyDaysField;
            }
            set {
                this.everyDaysField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public int everyWeeks {
            get {
                return this.everyWeeksField;
            }
            set {
                this.everyWeeksField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string weekDays {
            get {
                return this.weekDaysField;
            }
            set {
                this.weekDaysField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public ProtoScheduleMonthlyModeType monthlyMode {
            get {
                return this.monthlyModeField;
            }
            set {
                this.monthlyModeField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string monthDays {
            get {
                return this.monthDaysField;
            }
            set {
                this.monthDaysField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public ProtoMonthWeekDaysMode monthWeekDays {
            get {
                return this.monthWeekDaysField;
            }
            set {
                this.monthWeekDaysField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string yearMonths {
            get {
                return this.yearMonthsField;
            }
            set {
                this.yearMonthsField = value;
            }
        }
        
        public ProtoSettingsScheduleType() {
        }
        
        /// <summary>
        /// The reverse of CCSchedule(ProtoSettingsScheduleType): weekDays is a '0'/'1' string with
        /// Monday first, yearMonths January first, monthDays one character per day from the 1st.
        /// Every field is filled whatever the mode; the reader picks the ones its mode uses. A null
        /// schedule (CCSettings.Schedule is null when the message had none) is sent as a disabled
        /// schedule.
        /// </summary>
        public ProtoSettingsScheduleType(CCSchedule schedule) {
            if (schedule == null)
                return;

            this.isEnabled = schedule.Enabled;
            this.mode = ToProtoScheduleMode(schedule.Mode);
            this.startDate = schedule.StartDate;
            this.startDateSpecified = UsesStartDate(schedule.Enabled, schedule.Mode);
            this.everyDays = schedule.EveryDays;
            this.everyWeeks = schedule.EveryWeeks;
            this.weekDays = schedule.WeekDays.ToXmlString();
            this.monthlyMode = ToProtoMonthlyMode(schedule.MonthlyMode);
            this.monthDays = schedule.MonthDays != null ? schedule.MonthDays.ToXmlString() : null;
            this.monthWeekDays = ToProtoMonthWeekDays(schedule.MonthWeekDay);
            this.yearMonths = schedule.YearMonths.ToXmlString();
        }
        
        /// <summary>
        /// The reverse of DFDriveSchedule(ProtoSettingsScheduleType), which reads weekDays with
        /// Sunday first (unlike CCSchedule); yearMonths is January first and monthDays one character
        /// per day from the 1st.
        /// </summary>
        public ProtoSettingsScheduleType(Norravo.DRANENEX.Shared.Entities.Defraggler.DFDriveSchedule schedule) {
            if (schedule == null)
                throw new ArgumentNullException("schedule");

            this.isEnabled = schedule.Enabled;
            this.mode = ToProtoScheduleMode(schedule.Mode);
            this.startDate = schedule.StartDate;
            this.startDateSpecified = UsesStartDate(schedule.Enabled, schedule.Mode);
            this.everyDays = schedule.EveryDays;
            this.everyWeeks = schedule.EveryWeeks;
            this.weekDays = ToSundayFirstString(schedule.WeekDays);
            this.monthlyMode = ToProtoMonthlyMode(schedule.MonthlyMode);
            this.monthDays = schedule.MonthDays != null ? schedule.MonthDays.ToXmlString() : null;
            this.monthWeekDays = ToProtoMonthWeekDays(schedule.MonthWeekDay);
            this.yearMonths = schedule.YearMonths.ToXmlString();
        }
        
        /// <summary>
        /// The readers take startDate only for an enabled once, daily, weekly or monthly schedule;
        /// only then is it sent (and converted to GMT by ACManager).
        /// </summary>
        private static bool UsesStartDate(bool enabled, ScheduleMode mode) {
            if (!enabled)
                return false;

            switch (mode) {
                case ScheduleMode.Once:
                case ScheduleMode.Daily:
                case ScheduleMode.Weekly:
                case ScheduleMode.Monthly:
                    return true;
            }

            return false;
        }
        
        /// <summary>
        /// Unknown has no protocol value and goes out as atStartup, the enum's default.
        /// </summary>
        private static ProtoScheduleMode ToProtoScheduleMode(ScheduleMode mode) {
            switch (mode) {
                case ScheduleMode.Once:
                    return ProtoScheduleMode.once;
                case ScheduleMode.Daily:
                    return ProtoScheduleMode.daily;
                case ScheduleMode.Weekly:
                    return ProtoScheduleMode.weekly;
                case ScheduleMode.Monthly:
                    return ProtoScheduleMode.monthly;
            }

            return ProtoScheduleMode.atStartup;
        }
        
        private static ProtoScheduleMonthlyModeType ToProtoMonthlyMode(MonthlyScheduleMode mode) {
            switch (mode) {
                case MonthlyScheduleMode.DaysOfWeek:
                    return ProtoScheduleMonthlyModeType.daysOfWeek;
            }

            return ProtoScheduleMonthlyModeType.days;
        }
        
        private static ProtoMonthWeekDaysMode ToProtoMonthWeekDays(MonthWeekDay day) {
            switch (day) {
                case MonthWeekDay.Second:
                    return ProtoMonthWeekDaysMode.second;
                case MonthWeekDay.Third:
                    return ProtoMonthWeekDaysMode.third;
                case MonthWeekDay.Fourth:
                    return ProtoMonthWeekDaysMode.fourth;
                case MonthWeekDay.Last:
                    return ProtoMonthWeekDaysMode.last;
            }

            return ProtoMonthWeekDaysMode.first;
        }
        
        /// <summary>
        /// Seven '0'/'1' characters, Sunday first, e.g. Monday and Friday give "0100010".
        /// </summary>
        private static string ToSundayFirstString(WeekDay days) {
            StringBuilder sb = new StringBuilder();
            sb.Append((days & WeekDay.Sunday) == WeekDay.Sunday ? "1" : "0");
            sb.Append((days & WeekDay.Monday) == WeekDay.Monday ? "1" : "0");
            sb.Append((days & WeekDay.Tuesday) == WeekDay.Tuesday ? "1" : "0");
            sb.Append((days & WeekDay.Wednesday) == WeekDay.Wednesday ? "1" : "0");
            sb.Append((days & WeekDay.Thursday) == WeekDay.Thursday ? "1" : "0");
            sb.Append((days & WeekDay.Friday) == WeekDay.Friday ? "1" : "0");
            sb.Append((days & WeekDay.Saturday) == WeekDay.Saturday ? "1" : "0");
            return sb.ToString();
        }
    }
}
