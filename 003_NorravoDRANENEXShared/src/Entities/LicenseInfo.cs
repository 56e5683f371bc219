using System;

namespace Norravo.DRANENEX.Shared.Entities
{
    /// <summary>
    /// This class represents the license information that will be received from the AC service
    /// </summary>
    public class LicenseInfo
    {
        #region Public properties

        /// <summary>
        /// Gets the client of the license
        /// </summary>
        public String Client { get; set; }

        /// <summary>
        /// Gets the company of the license
        /// </summary>
        public String Company { get; set; }

        /// <summary>
        /// Gets the key of the license
        /// </summary>
        public String Key { get; set; }

        /// <summary>
        /// Gets the machine ID of the license
        /// </summary>
        public String MachineId { get; set; }

        /// <summary>
        /// Gets the maximum number of clients the license can manage
        /// </summary>
        public Int32 MaxClients { get; set; }

        /// <summary>
        /// Dot-separated fields parsed by the constructor: index 0 licence expiry, 1 maximum
        /// clients, 2 updates expiry, 3 CC flags, 4 cleaning expiry, 5 DF flags, 6 defrag expiry, 7
        /// test and trial, 10 enable flags.
        /// </summary>
        public String Features { get; set; }

        /// <summary>
        /// License prohibited persons
        /// </summary>
        public String LicenseProhibitedPersons { get; set; }

        /// <summary>
        /// Determines if the license expires
        /// </summary>
        public Boolean LicenseExpires { get; private set; }

        /// <summary>
        /// If the license expires returns the date it expires, otherwise DateTime.MinValue
        /// </summary>
        public DateTime LicenseExpiryDate { get; private set; }

        /// <summary>
        /// Determines if CC updates expire
        /// </summary>
        public Boolean UCUpdatesExpire { get; private set; }

        /// <summary>
        /// If CC updates expire returns the date they expire, otherwise DateTime.MinValue
        /// </summary>
        public DateTime UCUpdatesExpiryDate { get; private set; }

        /// <summary>
        /// Determines if the license is for CC analysis
        /// </summary>
        public Boolean IsCCAnalysis { get; private set; }

        /// <summary>
        /// Determines if the license is for CC cleaning
        /// </summary>
        public Boolean IsCCCleaning { get; private set; }

        /// <summary>
        /// Determines if CC cleaning expires
        /// </summary>
        public Boolean CCCleaningExpires { get; private set; }

        /// <summary>
        /// If CC cleaning expires returns the date it will expire, otherwise DateTime.MinValue
        /// </summary>
        public DateTime CCCleaningExpiryDate { get; private set; }

        /// <summary>
        /// Determines if the license is for DF analysis
        /// </summary>
        public Boolean IsDFAnalysis { get; private set; }

        /// <summary>
        /// Determines if the license is for DF defragmentation
        /// </summary>
        public Boolean IsDFDefrag { get; private set; }

        /// <summary>
        /// Determines if DF defragmentation expires
        /// </summary>
        public Boolean DFDefragExpires { get; private set; }

        /// <summary>
        /// If DF defragmentation expires returns the date it will expire, otherwise DateTime.MinValue
        /// </summary>
        public DateTime DFDefragExpiryDate { get; private set; }

        /// <summary>
        /// Determines if it's a trial license
        /// </summary>
        public Boolean IsTrial { get; private set; }

        /// <summary>
        /// Determines if it's a test license
        /// </summary>
        public Boolean IsTest { get; private set; }

        /// <summary>
        /// Determines if CleanerCenter is enabled. 
        /// Combined with CanClean, it determines if CleanerCenter module will allow cleaning.
        /// </summary>
        public Boolean IsCCEnabled { get; private set; }

        /// <summary>
        /// Determines if DefragCenter is enabled. 
        /// Combined with CanDefrag, it determines of DefragCenter module will allow defragmentation.
        /// </summary>
        public Boolean IsDFEnabled { get; private set; }

        /// <summary>
        /// Determines if the license is active
        /// </summary>
        public Boolean LicenseActive
        {
            get
            {
                if (this.LicenseExpires)
                {
                    // Compares whole UTC dates, so the licence is still active on its expiry day.
                    return DateTime.UtcNow.Date <= this.LicenseExpiryDate;
                }
                else
                    return true;
            }
        }

        /// <summary>
        /// Determines if cleaning is ok to issue commands for
        /// </summary>
        public Boolean CanClean
        {
            get
            {
                // Cleaning needs an active licence, CC enabled and the cleaning bit; its own
                // expiry then has to be today or later.
                if (this.LicenseActive && this.IsCCEnabled && this.IsCCCleaning)
                {
                    if (this.CCCleaningExpires)
                        return DateTime.UtcNow.Date <= this.CCCleaningExpiryDate;
                    else
                        return true;
                }
                else
                    return false;
            }
        }

        /// <summary>
        /// Determines if defragmentation is ok to issue commands for
        /// </summary>
        public Boolean CanDefrag
        {
            get
            {
                if (this.LicenseActive && this.IsDFEnabled && this.IsDFDefrag)
                {
                    if (this.DFDefragExpires)
                        return DateTime.UtcNow.Date <= this.DFDefragExpiryDate;
                    else
                        return true;
                }
                else
                    return false;
            }
        }

        /// <summary>
        /// Determines if the cleaning license has expired
        /// </summary>
        public Boolean CleanExpired
        {
            get
            {
                // The opposite of the date test in CanClean, but false whenever cleaning is not
                // licensed at all, so both can be false together.
                if (this.LicenseActive && this.IsCCEnabled && this.IsCCCleaning)
                {
                    if (this.CCCleaningExpires)
                        return DateTime.UtcNow.Date > this.CCCleaningExpiryDate;
                    else
                        return false;
                }
                else
                    return false;
            }
        }

        /// <summary>
        /// Determines if the defragmentation license has expired
        /// </summary>
        public Boolean DefragExpired
        {
            get
            {
                // False when defragmentation is not licensed, so it and CanDefrag can both be
                // false.
                if (this.LicenseActive && this.IsDFEnabled && this.IsDFDefrag)
                {
                    if (this.DFDefragExpires)
                        return DateTime.UtcNow.Date > this.DFDefragExpiryDate;
                    else
                        return false;
                }
                else
                    return false;
            }
        }

        #endregion Public properties

        public LicenseInfo() { }
        /// <summary>
        /// Fields missing from the features text keep their defaults; indexes 8 and 9 are skipped.
        /// </summary>
        public LicenseInfo(ProtoLicenseType license)
        {
            if (license == null)
                throw new ArgumentNullException("license");

            this.Company = license.company;
            this.Client = license.username;
            this.Key = license.key;
            this.MachineId = license.machineId;
            this.LicenseProhibitedPersons = license.licenseProhibitedPersons;

            if (license.features != null)
            {
                String[] features = license.features.Split('.');
                if (features != null)
                {
                    for (Int32 i = 0; i < features.Length; ++i)
                    {
                        Boolean expires = false;
                        DateTime date = DateTime.MinValue;
                        Int32 numVal = 0;
                        
                        if (i == 0)
                        {
                            this.ParseBoolAndDate(features[i], out expires, out date);

                            this.LicenseExpires = expires;
                            this.LicenseExpiryDate = date;
                        }
                        else if (i == 1)
                        {
                            // A value that is not a number leaves MaxClients at 0.
                            if (Int32.TryParse(features[i], out numVal))
                            {
                                this.MaxClients = numVal;
                            }
                            else
                            {
                                this.MaxClients = numVal;
                            }
                        }
                        else if (i == 2)
                        {
                            this.ParseBoolAndDate(features[i], out expires, out date);

                            this.UCUpdatesExpire = expires;
                            this.UCUpdatesExpiryDate = date;
                        }
                        else if (i == 3)
                        {
                            // Bit 1 means analysis and bit 2 cleaning, e.g. 3 sets both and 2 sets
                            // only cleaning.
                            if (Int32.TryParse(features[i], out numVal))
                            {
                                this.IsCCAnalysis = ((numVal & 1) == 1);
                                this.IsCCCleaning = ((numVal & 2) == 2);
                            }
                            else
                            {
                                this.IsCCAnalysis = false;
                                this.IsCCCleaning = false;
                            }
                        }
                        else if (i == 4)
                        {
                            this.ParseBoolAndDate(features[i], out expires, out date);

                            this.CCCleaningExpires = expires;
                            this.CCCleaningExpiryDate = date;
                        }
                        else if (i == 5)
                        {
                            if (Int32.TryParse(features[i], out numVal))
                            {
                                this.IsDFAnalysis = ((numVal & 1) == 1);
                                this.IsDFDefrag = ((numVal & 2) == 2);
                            }
                            else
                            {
                                this.IsDFAnalysis = false;
                                this.IsDFDefrag = false;
                            }
                        }
                        else if (i == 6)
                        {
                            this.ParseBoolAndDate(features[i], out expires, out date);

                            this.DFDefragExpires = expires;
                            this.DFDefragExpiryDate = date;
                        }
                        else if (i == 7)
                        {
                            if (Int32.TryParse(features[i], out numVal))
                            {
                                // Even values mean test and values above 2 mean trial, e.g. 4
                                // gives both and 1 gives neither.
                                this.IsTest = ((numVal % 2) == 0);
                                this.IsTrial = (numVal > 2);
                            }
                            else
                            {
                                this.IsTest = false;
                                this.IsTrial = false;
                            }
                        }
                        else if (i == 10)
                        {
                            // Each position is a separate flag: the first character for CC and the
                            // second for DF, where '1' means enabled.
                            if (features[i].Length >= 1)
                            {
                                this.IsCCEnabled = features[i][0] == '1';
                            }
                            if (features[i].Length >= 2)
                            {
                                this.IsDFEnabled = features[i][1] == '1';
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Reads a flag followed by a ddMMyy date, e.g. "1311224" gives true and 31 December 2024,
        /// and "0" gives false.
        /// </summary>
        private void ParseBoolAndDate(String value, out Boolean b, out DateTime d)
        {
            // A set flag needs exactly seven characters; any other length is treated like no
            // expiry at all.
            if (value == null || value.Length < 1 || (value[0] == '1' && value.Length != 7))
            {
                b = false;
                d = DateTime.MinValue;
                return;
            }

            b = value[0] == '1';

            d = DateTime.MinValue;
            if (b)
            {
                Int32 day = 0;
                Int32 month = 0;
                Int32 year = 0;

                if (Int32.TryParse(value.Substring(1, 2), out day) &&
                    Int32.TryParse(value.Substring(3, 2), out month) &&
                    Int32.TryParse(value.Substring(5, 2), out year))
                {
                    try
                    {
                        // A two-digit year is taken as 2000 to 2099; an invalid day or month
                        // throws and leaves MinValue while the flag stays true.
                        d = new DateTime(2000 + year, month, day);
                    }
                    catch (ArgumentException)
                    {
                        d = DateTime.MinValue;
                    }
                }
            }
        }
    }
}
