using System;

internal sealed class ApplicationSettings : ModelBase
{
    private string settingsPath;

    private bool autoSave;

    private bool confirmOnExit;

    private Guid recordId;

    private ControlHost owner;

    private bool enabled;

    private string title;

    private bool visible;

    private bool readOnly;

    private int maxItems;

    private DateTime updatedAt;

    public ApplicationSettings(AppSession session)
    {
        gz(session);

        // The settings live in pf.xml in the directory returned by gm, the same directory as the
        // document files.
        settingsPath = gz().gm() + "pf.xml";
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

        // Reloads from the file first, so the dialog always shows the stored values rather than
        // unsaved ones in memory.
        if (!LoadSettings())
        {
            gz().ail(aim());
            return result;
        }

        using (GeneralSettingsForm form = new GeneralSettingsForm())
        {
            form.et(this);            // parametry dialogu
            // Cancel leaves the file untouched, but the fields still hold the values just loaded.
            if (form.ShowDialog() == System.Windows.Forms.DialogResult.OK)
            {
                if (!SaveSettings())
                {
                    gz().ail(aim());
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
        SetAutoSave((bool)config.ek("Doc", "Indep-on-Ver", false));
        SetConfirmOnExit((bool)config.ek("Doc", "Single-File", true));
        string recordText = (string)config.ek("Doc", "Guid", string.Empty);
        // An empty stored text gives Guid.Empty. Any other text that is not a valid Guid makes the
        // constructor throw.
        SetRecordId(string.IsNullOrEmpty(recordText) ? new Guid() : new Guid(recordText));
        SetOwner((ControlHost)config.ek("Doc", "Print-Direction", 0));
        SetEnabled((bool)config.ek("Doc", "Grf-Compos-Rozhr", true));
        SetTitle((string)config.ek("Doc", "Filter-P", string.Empty));
        SetVisible((bool)config.ek("Doc", "SeparDataAd", true));
        SetReadOnly((bool)config.ek("Doc", "CzForm-Com", true));
        SetMaxItems((int)config.ek("Doc", "LimitLines", 3));
        // The date goes through XmlConvert in Local mode both ways. When the key is missing, the
        // default comes from ks in the same format, so parsing it round-trips.
        SetUpdatedAt(System.Xml.XmlConvert.ToDateTime((string)config.ek("Doc", "Date-To", System.Xml.XmlConvert.ToString(AppUtilities.BindingHelper.ks(), System.Xml.XmlDateTimeSerializationMode.Local)), System.Xml.XmlDateTimeSerializationMode.Local));

        // el runs only if every read above succeeded. A failing cast skips it and the exception
        // reaches the caller.
        config.el();
        config = null;
        result = true;

        return result;
    }

    public bool SaveSettings()
    {
        bool result = false;

        XmlConfig config = new XmlConfig(settingsPath, true);
        config.ek("Doc", "Indep-on-Ver", GetAutoSave(), false);
        config.ek("Doc", "Single-File", GetConfirmOnExit(), false);
        config.ek("Doc", "Guid", GetRecordId().ToString(), false);
        config.ek("Doc", "Print-Direction", (int)GetOwner(), false);
        config.ek("Doc", "Grf-Compos-Rozhr", GetEnabled(), false);
        config.ek("Doc", "Filter-P", GetTitle(), false);
        config.ek("Doc", "SeparDataAd", GetVisible(), false);
        config.ek("Doc", "CzForm-Com", GetReadOnly(), false);
        config.ek("Doc", "LimitLines", GetMaxItems(), false);
        config.ek("Doc", "Date-To", System.Xml.XmlConvert.ToString(GetUpdatedAt(), System.Xml.XmlDateTimeSerializationMode.Local), false);

        try
        {
            // Only the final write is guarded. A failure there returns false, but the file is
            // still closed below.
            config.ahs();
            result = true;
        }
        catch (Exception ex)
        {
            gz(ex.Message);
        }

        config.el();
        config = null;

        return result;
    }
}
