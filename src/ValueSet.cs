using System.Collections.Generic;
using System.Data.SqlClient;

internal sealed partial class ValueSet
{
    #region Variables

    private bool _UseDBAlias = false;
	private string _MyDBFieldPhysicalName;
	private string _MyDBAlias;
    private string _MyDBFieldAlias;
    private bool _FirstRecordOnly;
	private string _MyAppFieldAlias;
    private List<string> _NestedFields = new List<string>();
    #endregion       

    #region Constructors

    public ValueSet(string DBFieldPhysicalName, string DBAlias)
    {
        PhysicalName = DBFieldPhysicalName;
        // The alias is passed through FormatDBAlias before it is stored; the physical name is
        // stored as given.
        Alias = FormatDBAlias(DBAlias);
        FirstRecordOnly = false;
    }
    #endregion Constructors

    #region Members used by FileLibrary

    private string PhysicalName
    {
        set { _MyDBFieldPhysicalName = value; }
    }

    /// <summary>The alias counts as used only when it is not empty.</summary>
    private string Alias
    {
        set
        {
            _MyDBAlias = value;
            _UseDBAlias = !string.IsNullOrEmpty(value);
        }
    }

    private bool FirstRecordOnly
    {
        set { _FirstRecordOnly = value; }
    }

    private static string FormatDBAlias(string DBAlias)
    {
        return DBAlias == null ? string.Empty : DBAlias.Trim();
    }

    /// <summary>
    /// True when the set is complete: a physical name and an alias.
    /// </summary>
    public bool IsComplete()
    {
        return !string.IsNullOrEmpty(_MyDBFieldPhysicalName) && _UseDBAlias;
    }

    /// <summary>The physical name, as the error message shows it.</summary>
    public string GetPhysicalName()
    {
        return _MyDBFieldPhysicalName;
    }

    #endregion Members used by FileLibrary
}
