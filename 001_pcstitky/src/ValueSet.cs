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

    #region Properties

    public string PhysicalName
    {
        set { _MyDBFieldPhysicalName = value; }
    }

    public string Alias
    {
        set { _MyDBAlias = value; }
    }

    public bool FirstRecordOnly
    {
        set { _FirstRecordOnly = value; }
    }

    /// <summary>
    /// The alias as stored; an empty alias means the physical name is used alone.
    /// </summary>
    public string FormatDBAlias(string alias)
    {
        _UseDBAlias = !string.IsNullOrEmpty(alias);
        return alias;
    }
    #endregion
}
