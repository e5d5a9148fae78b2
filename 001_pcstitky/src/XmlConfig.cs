using System;
using System.Xml;

internal sealed partial class XmlConfig
{
    #region Variables

    private string _documentName;
    private bool _autoSave;
    private bool _modified;
    private XmlDocument _document;
    private XmlElement _rootElement;
    private XmlNode _sectionNode;
    private XmlNode _currentNode;
    private string _rootName;
    private bool _lowerCaseNames;
    private string _lastError;

    #endregion Variables

    #region Constructors

    public XmlConfig(string documentName, string rootName, bool lowerCaseNames, bool autoSave)
    {
        // A null or empty root name falls back to "root". It is lowercased along with any other
        // name when lowerCaseNames is set.
        if (string.IsNullOrEmpty(rootName))
            _rootName = "root";
        else
            _rootName = rootName;

        _lowerCaseNames = lowerCaseNames;
        if (_lowerCaseNames)
            _rootName = _rootName.ToLower();

        // All fields are set before Load runs, because Load reads them.
        LastError = string.Empty;
        _documentName = documentName;
        _autoSave = autoSave;
        Load();
    }

    #endregion Constructors
}
