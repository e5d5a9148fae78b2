/*
 * Keeps settings in an XML document as root, section and key elements, with the key's inner text
 * as the value, loaded from a file or from XML text when constructed. GetValue falls back to a
 * default for a missing or unparsable value. SetValue creates missing elements and marks the
 * document modified, and Save writes it out. Close saves pending changes when auto-save is on and
 * then drops the document. Every read and write goes through FindNode, which leaves the last
 * section and key it found in shared fields.
 */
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
        // An empty or null root name falls back to "root"; with lowerCaseNames the name is also
        // lowercased, so "Config" becomes "config".
        if (string.IsNullOrEmpty(rootName))
            _rootName = "root";
        else
            _rootName = rootName;

        _lowerCaseNames = lowerCaseNames;
        if (_lowerCaseNames)
            _rootName = _rootName.ToLower();

        // Cleared before Load, so an error recorded while loading is what callers see afterwards.
        LastError = string.Empty;
        _documentName = documentName;
        _autoSave = autoSave;
        Load();
    }

    public XmlConfig(string documentName, bool autoSave)
        : this(documentName, null, false, autoSave)
    {
    }

    #endregion Constructors

    #region Methods

    public string LastError
    {
        get { return _lastError; }
        set { _lastError = value; }
    }

    private void Load()
    {
        _document = new XmlDocument();
        // A name beginning with '<' is parsed as XML text and any other name as a file path; a
        // missing file leaves the document empty.
        try
        {
            // A profile stored in the profile list is its XML text rather than a file name.
            if (!string.IsNullOrEmpty(_documentName) && _documentName.TrimStart().StartsWith("<"))
                _document.LoadXml(_documentName);
            else if (!string.IsNullOrEmpty(_documentName) && System.IO.File.Exists(_documentName))
                _document.Load(_documentName);
        }
        catch (Exception ex)
        {
            // A document that fails to load is replaced by an empty one, so the settings start
            // empty and the message stays in LastError.
            LastError = ex.Message;
            _document = new XmlDocument();
        }
        _rootElement = _document.DocumentElement;
        // An empty document gets a root element named _rootName, so FindNode always has a root to
        // search.
        if (_rootElement == null)
        {
            _rootElement = _document.CreateElement(_rootName);
            _document.AppendChild(_rootElement);
        }
        _modified = false;
    }

    private string Name(string name)
    {
        return _lowerCaseNames ? name.ToLower() : name;
    }

    private XmlNode FindNode(string section, string key, bool create)
    {
        // Section and key names are used as XPath expressions relative to their parent, and only
        // the first matching element is taken.
        _sectionNode = _rootElement.SelectSingleNode(Name(section));
        if (_sectionNode == null && create)
            _sectionNode = _rootElement.AppendChild(_document.CreateElement(Name(section)));
        _currentNode = _sectionNode == null ? null : _sectionNode.SelectSingleNode(Name(key));
        // With create set, the section exists by this point, so the key element can be appended
        // beneath it.
        if (_currentNode == null && create)
            _currentNode = _sectionNode.AppendChild(_document.CreateElement(Name(key)));
        return _currentNode;
    }

    public string GetValue(string section, string key, string defaultValue)
    {
        XmlNode node = FindNode(section, key, false);
        return node == null ? defaultValue : node.InnerText;
    }

    public int GetValue(string section, string key, int defaultValue)
    {
        int value;
        // The text is parsed with int.TryParse; a missing key reads as empty text and gets the
        // default, and so does a stored "abc".
        return int.TryParse(GetValue(section, key, string.Empty), out value) ? value : defaultValue;
    }

    public bool GetValue(string section, string key, bool defaultValue)
    {
        bool value;
        // bool.TryParse accepts "True" or "false" in any case, which matches what SetValue writes
        // through bool.ToString.
        return bool.TryParse(GetValue(section, key, string.Empty), out value) ? value : defaultValue;
    }

    /// <summary>
    /// Stores the value; saveNow writes the document at once.
    /// </summary>
    public void SetValue(string section, string key, string value, bool saveNow)
    {
        FindNode(section, key, true).InnerText = value;
        _modified = true;
        if (saveNow)
            Save();
    }

    public void SetValue(string section, string key, int value, bool saveNow)
    {
        SetValue(section, key, value.ToString(), saveNow);
    }

    public void SetValue(string section, string key, bool value, bool saveNow)
    {
        SetValue(section, key, value.ToString(), saveNow);
    }

    /// <summary>
    /// Writes the document to its file; a document without a file name is kept in memory only.
    /// </summary>
    public void Save()
    {
        // Without a document name nothing is written; either way the modified flag is cleared.
        if (!string.IsNullOrEmpty(_documentName))
            _document.Save(_documentName);
        _modified = false;
    }

    public string GetContent()
    {
        return _document.OuterXml;
    }

    public void Close()
    {
        // Unsaved changes are written only when auto-save is on; afterwards the references are
        // dropped, so the instance has no document left to read or write.
        if (_autoSave && _modified)
            Save();
        _document = null;
        _rootElement = null;
        _sectionNode = null;
        _currentNode = null;
    }

    #endregion Methods
}
