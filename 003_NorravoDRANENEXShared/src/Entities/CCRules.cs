namespace Norravo.DRANENEX.Shared.Entities
{
  using System;
  using System.Collections.Generic;

  /// <summary>
  /// Entity representing Rules used by the service side ZalreTra Engine
  /// </summary>
  public class CCRules
  {
    #region Properties
    /// <summary>
    /// Gets or sets the mode of the rule set to be used by the service side
    /// ZalreTraEngine
    /// </summary>
    public RulesMode Mode { get; set; }

    /// <summary>
    /// Gets or sets the rule group references in this set
    /// </summary>
    public List<CCRuleGroup> Groups { get; set; }
    #endregion

    #region Constructors
    /// <summary>
    /// Initializes a new instance of the <see cref="CCRules"/> class.
    /// </summary>
    public CCRules()
    {
    }

    /// <summary>
    /// Initializes a new instance of the <see cref="CCRules"/> class.
    /// </summary>
    /// <param name="rules">
    /// Proto class from the AC communication protocol
    /// </param>
    public CCRules(ProtoZalreTraSettingsTypeAppRules rules)
    {
      if (rules == null)
      {
        throw new ArgumentNullException("rules");
      }

      // The app, Windows and registry rule sets all map onto the same mode-plus-groups shape.
      this.Mode = rules.mode.ToRulesMode();
      // Groups stays null, not empty, when the message has no group array.
      if (rules.group != null)
      {
        this.Groups = new List<CCRuleGroup>();
        for (var i = 0; i < rules.group.Length; i++)
        {
          this.Groups.Add(new CCRuleGroup(rules.group[i]));
        }
      }
    }

    /// <summary>
    /// Initializes a new instance of the <see cref="CCRules"/> class.
    /// </summary>
    /// <param name="rules">
    /// Proto class from the AC communication protocol
    /// </param>
    public CCRules(ProtoZalreTraSettingsTypeWinRules rules)
    {
      if (rules == null)
      {
        throw new ArgumentNullException("rules");
      }

      // Same mapping as the app rules constructor.
      this.Mode = rules.mode.ToRulesMode();
      if (rules.group != null)
      {
        this.Groups = new List<CCRuleGroup>();
        for (var i = 0; i < rules.group.Length; i++)
        {
          this.Groups.Add(new CCRuleGroup(rules.group[i]));
        }
      }
    }

    /// <summary>
    /// Initializes a new instance of the <see cref="CCRules"/> class.
    /// </summary>
    /// <param name="rules">
    /// Proto class from the AC communication protocol
    /// </param>
    public CCRules(ProtoZalreTraSettingsTypeRegistryRules rules)
    {
      if (rules == null)
      {
        throw new ArgumentNullException("rules");
      }

      // Same mapping as the app rules constructor.
      this.Mode = rules.mode.ToRulesMode();
      if (rules.group != null)
      {
        this.Groups = new List<CCRuleGroup>();
        for (var i = 0; i < rules.group.Length; i++)
        {
          this.Groups.Add(new CCRuleGroup(rules.group[i]));
        }
      }
    }
    #endregion

    #region Methods
    /// <summary>
    /// Test if two CCRules are the same
    /// </summary>
    /// <param name="o1">reference to first object to be compared</param>
    /// <param name="o2">reference to second object to be compared</param>
    /// <returns>true if the references are equal or their components are equal</returns>
    public static bool AreTheSame(CCRules o1, CCRules o2)
    {
      // The same reference, including two nulls, counts as equal.
      if (ReferenceEquals(o1, o2))
      {
        return true;
      }

      // Past the reference check, exactly one null argument means the two are unequal.
      if ((ReferenceEquals(o1, null) && (!ReferenceEquals(o2, null))) || ((!ReferenceEquals(o1, null)) && (ReferenceEquals(o2, null))))
      {
        return false;
      }

      // Mode is compared first, and the groups are compared only when modes match.
      if (o1.Mode != o2.Mode)
      {
        return false;
      }

      // Group comparison, including null groups, is left entirely to CCRuleGroup.AreTheSame.
      return CCRuleGroup.AreTheSame(o1.Groups, o2.Groups);
    }
    #endregion
  }

  /// <summary>
  /// Entity representing a directory and an extension mode used in excluding
  /// directories from the CC scan
  /// </summary>
  public class CCDirectory
  {
    #region Properties
    /// <summary>
    /// Gets or sets the Fully Qualified directory path
    /// </summary>
    public string FullName { get; set; }

    /// <summary>
    /// Gets or sets the extension mode to be used during the scans
    /// to exclude files with certain extensions from this directory
    /// </summary>
    public ExtensionMode ExtensionMode { get; set; }

    /// <summary>
    /// Gets or sets the list of extensions
    /// </summary>
    public string Extensions { get; set; }

    /// <summary>
    /// Gets or sets the recurse mode for this include directory
    /// </summary>
    public RecurseMode Recurse { get; set; }
    #endregion

    #region Constructors
    /// <summary>
    /// Initializes a new instance of the <see cref="CCDirectory"/> class.
    /// </summary>
    public CCDirectory()
    {
    }

    /// <summary>
    /// Initializes a new instance of the <see cref="CCDirectory"/> class.
    /// </summary>
    /// <param name="directory">
    /// Proto class from AC communication protocol representing
    /// directory details.
    /// </param>
    public CCDirectory(ProtoZalreTraSettingsTypeSettingsExcludeDirectory directory)
    {
      if (directory == null)
      {
        throw new ArgumentNullException("directory");
      }

      // Exclude entries carry no recurse flag, so Recurse keeps its default value.
      this.ExtensionMode = directory.typesMode.ToExtensionMode();
      // The extension list is kept as the single string sent, not split.
      this.Extensions = directory.types;
      this.FullName = directory.path;
    }

    /// <summary>
    /// Initializes a new instance of the <see cref="CCDirectory"/> class.
    /// </summary>
    /// <param name="directory">
    /// Proto class from AC communication protocol representing
    /// directory details.
    /// </param>
    public CCDirectory(ProtoZalreTraSettingsTypeSettingsIncludeDirectory directory)
    {
      if (directory == null)
      {
        throw new ArgumentNullException("directory");
      }

      this.ExtensionMode = directory.typesMode.ToExtensionMode();
      this.Extensions = directory.types;
      this.FullName = directory.path;
      // Only include entries set the recurse mode.
      this.Recurse = directory.recurse.ToRecurseMode();
    }
    #endregion
  }

  /// <summary>
  /// Entity representing a drive that is considered for scanning
  /// during the CC's analysis
  /// </summary>
  public class CCDrive
  {
    #region Properties
    /// <summary>
    /// Gets or sets the name of the drive
    /// </summary>
    public string Name { get; set; }

    /// <summary>
    /// Gets or sets the selection status of this drive
    /// </summary>
    public bool Selected { get; set; }
    #endregion

    #region Constructors
    /// <summary>
    /// Initializes a new instance of the <see cref="CCDrive"/> class.
    /// </summary>
    public CCDrive()
    {
    }

    /// <summary>
    /// Initializes a new instance of the <see cref="CCDrive"/> class.
    /// </summary>
    /// <param name="drive">
    /// Proto class from AC communication protocol representing
    /// drive details.
    /// </param>
    public CCDrive(ProtoZalreTraSettingsTypeSettingsGeneralDrive drive)
    {
      if (drive == null)
      {
        throw new ArgumentNullException("drive");
      }

      // The drive name and selection are copied as sent.
      this.Name = drive.name;
      this.Selected = drive.isSelected;
    }
    #endregion
  }

  /// <summary>
  /// Entity representing a file, possibly an initialisation file used
  /// by the ZalreTra on the service side.
  /// </summary>
  public class CCFile
  {
    #region Properties
    /// <summary>
    /// Gets or sets the full name of the file
    /// </summary>
    public string FullName { get; set; }
    #endregion

    #region Constructors
    /// <summary>
    /// Initializes a new instance of the <see cref="CCFile"/> class.
    /// </summary>
    public CCFile()
    {
    }

    /// <summary>
    /// Initializes a new instance of the <see cref="CCFile"/> class.
    /// </summary>
    /// <param name="file">
    /// Normal string path to an existing file on the service side.
    /// </param>
    public CCFile(string file)
    {
      // Null throws, but an empty path is accepted.
      if (file == null)
      {
        throw new ArgumentNullException("file");
      }

      this.FullName = file;
    }
    #endregion
  }
}
