/*
 * Holds application options in fields and moves them to and from an XML settings file through
 * XmlConfig. EditSettings runs the whole round trip. It reloads the file with LoadSettings, shows
 * GeneralSettingsForm bound to this object, and writes the file with SaveSettings only after the
 * dialog returns OK. Every option lives in section Doc under its own key. LoadSettings supplies a
 * default for each missing key, and SaveSettings writes every field back. Failures reach the user
 * through GetLastError and the session's ShowError.
 */
using System;

internal sealed class ApplicationSettings : ModelBase
{
    /// <summary>
    /// Full path of the settings file, fixed once in the constructor. LoadSettings and SaveSettings
    /// both open this same path.
    /// </summary>
    private string settingsPath;

    private bool autoSave;

    private bool confirmOnExit;

    /// <summary>
    /// Holds Guid.Empty when the stored Guid text is missing or empty.
    /// </summary>
    private Guid recordId;

    /// <summary>
    /// Persisted as its int value under the key Print-Direction. A missing key loads as the value
    /// 0.
    /// </summary>
    private ControlHost owner;

    private bool enabled;

    private string title;

    private bool visible;

    private bool readOnly;

    /// <summary>
    /// Loaded from LimitLines; when that key is absent the value is 3.
    /// </summary>
    private int maxItems;

    private DateTime updatedAt;

    public ApplicationSettings(AppSession session)
    {
        SetSession(session);

        // The settings live in pf.xml in the directory returned by GetDataDirectory, the same directory as the
        // document files.
        settingsPath = GetSession().GetDataDirectory() + "pf.xml";
    }

    public bool GetAutoSave()
    {
        return autoSave;
    }

    public void SetAutoSave(bool value)
    {
        autoSave = value;
    }

    public bool GetConfirmOnExit()
    {
        return confirmOnExit;
    }

    public void SetConfirmOnExit(bool value)
    {
        confirmOnExit = value;
    }

    public Guid GetRecordId()
    {
        return recordId;
    }

    public void SetRecordId(Guid value)
    {
        recordId = value;
    }

    public ControlHost GetOwner()
    {
        return owner;
    }

    public void SetOwner(ControlHost value)
    {
        owner = value;
    }

    public bool GetEnabled()
    {
        return enabled;
    }

    public void SetEnabled(bool value)
    {
        enabled = value;
    }

    public string GetTitle()
    {
        return title;
    }

    public void SetTitle(string value)
    {
        title = value;
    }

    public bool GetVisible()
    {
        return visible;
    }

    public void SetVisible(bool value)
    {
        visible = value;
    }

    public bool GetReadOnly()
    {
        return readOnly;
    }

    public void SetReadOnly(bool value)
    {
        readOnly = value;
    }

    public int GetMaxItems()
    {
        return maxItems;
    }

    public void SetMaxItems(int value)
    {
        maxItems = value;
    }

    public DateTime GetUpdatedAt()
    {
        return updatedAt;
    }

    public void SetUpdatedAt(DateTime value)
    {
        updatedAt = value;
    }

    /// <summary>
    /// zobrazení dialogu editoru
    /// </summary>
    public bool EditSettings()
    {
        bool result = false;

        // Reloading before the dialog opens makes the form start from the stored values. Any
        // unsaved field changes are overwritten.
        if (!LoadSettings())
        {
            GetSession().ShowError(GetLastError());
            return result;
        }

        using (GeneralSettingsForm form = new GeneralSettingsForm())
        {
            form.SetModel(this);            // parametry dialogu
            // Any result other than OK returns false and leaves the file unchanged.
            if (form.ShowDialog() == System.Windows.Forms.DialogResult.OK)
            {
                // The dialog was accepted, but a failed write still shows the error and returns
                // false.
                if (!SaveSettings())
                {
                    GetSession().ShowError(GetLastError());
                    return result;
                }

                return true;
            }
        }

        return result;
    }

    public bool LoadSettings()
    {
        bool result = false;

        XmlConfig config = new XmlConfig(settingsPath, true);
        SetAutoSave((bool)config.GetValue("Doc", "Indep-on-Ver", false));
        SetConfirmOnExit((bool)config.GetValue("Doc", "Single-File", true));
        string recordText = (string)config.GetValue("Doc", "Guid", string.Empty);
        // new Guid() is Guid.Empty. Non-empty text that is not a valid Guid makes the Guid
        // constructor throw FormatException, which passes to the caller.
        SetRecordId(string.IsNullOrEmpty(recordText) ? new Guid() : new Guid(recordText));
        SetOwner((ControlHost)config.GetValue("Doc", "Print-Direction", 0));
        SetEnabled((bool)config.GetValue("Doc", "Grf-Compos-Rozhr", true));
        SetTitle((string)config.GetValue("Doc", "Filter-P", string.Empty));
        SetVisible((bool)config.GetValue("Doc", "SeparDataAd", true));
        SetReadOnly((bool)config.GetValue("Doc", "CzForm-Com", true));
        SetMaxItems((int)config.GetValue("Doc", "LimitLines", 3));
        // The date goes through XmlConvert in Local mode both ways. When the key is missing, the
        // default comes from GetEmptyDate in the same format, so parsing it round-trips.
        SetUpdatedAt(System.Xml.XmlConvert.ToDateTime((string)config.GetValue("Doc", "Date-To", System.Xml.XmlConvert.ToString(AppUtilities.BindingHelper.GetEmptyDate(), System.Xml.XmlDateTimeSerializationMode.Local)), System.Xml.XmlDateTimeSerializationMode.Local));

        // Close runs only if every read above succeeded. A failing cast skips it and the exception
        // reaches the caller.
        config.Close();
        config = null;
        result = true;

        return result;
    }

    public bool SaveSettings()
    {
        bool result = false;

        XmlConfig config = new XmlConfig(settingsPath, true);
        config.SetValue("Doc", "Indep-on-Ver", GetAutoSave(), false);
        config.SetValue("Doc", "Single-File", GetConfirmOnExit(), false);
        config.SetValue("Doc", "Guid", GetRecordId().ToString(), false);
        // The owner is written as an int, matching the int default that LoadSettings casts back.
        config.SetValue("Doc", "Print-Direction", (int)GetOwner(), false);
        config.SetValue("Doc", "Grf-Compos-Rozhr", GetEnabled(), false);
        config.SetValue("Doc", "Filter-P", GetTitle(), false);
        config.SetValue("Doc", "SeparDataAd", GetVisible(), false);
        config.SetValue("Doc", "CzForm-Com", GetReadOnly(), false);
        config.SetValue("Doc", "LimitLines", GetMaxItems(), false);
        // Uses the same Local-mode XmlConvert format that LoadSettings parses, so the value
        // round-trips.
        config.SetValue("Doc", "Date-To", System.Xml.XmlConvert.ToString(GetUpdatedAt(), System.Xml.XmlDateTimeSerializationMode.Local), false);

        // Only the Save call is guarded. Its exception is recorded through ReportError, and the
        // method returns false after still closing the config.
        try
        {
            config.Save();
            result = true;
        }
        catch (Exception ex)
        {
            ReportError(ex.Message);
        }

        config.Close();
        config = null;

        return result;
    }
}
