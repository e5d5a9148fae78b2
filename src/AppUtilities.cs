using System;
using System.ComponentModel;
using System.Data;
using System.IO;
using System.Windows.Forms;

namespace AppUtilities
{
    /// <summary>
    /// Small helpers shared by the forms: the empty date, file names, table columns and
    /// repositioning a binding source.
    /// </summary>
    internal static class BindingHelper
    {
        /// <summary>
        /// The empty date: the lowest date a DateTimePicker takes, which ClearableDatePicker
        /// shows as a blank box.
        /// </summary>
        public static DateTime GetEmptyDate()
        {
            return DateTimePicker.MinimumDateTime;
        }

        /// <summary>
        /// The file name (with extension) of a path.
        /// </summary>
        public static string GetFileName(string path)
        {
            return Path.GetFileName(path);
        }

        public static string GetDirectoryName(string path)
        {
            return Path.GetDirectoryName(path);
        }

        /// <summary>
        /// Adds a column of the given type with its caption.
        /// </summary>
        public static void AddColumn(DataTable table, string name, Type type, string caption)
        {
            DataColumn column = table.Columns.Add(name, type);
            column.Caption = caption;
        }

        /// <summary>
        /// Empties a directory (files and subdirectories); false when something cannot be deleted.
        /// </summary>
        public static bool ClearDirectory(string directory)
        {
            try
            {
                foreach (string file in Directory.GetFiles(directory))
                    File.Delete(file);
                foreach (string dir in Directory.GetDirectories(directory))
                    Directory.Delete(dir, true);
                return true;
            }
            catch (Exception)
            {
                return false;
            }
        }

        /// <summary>
        /// Moves the position of the binding source to the first row whose column equals the
        /// value (compared as text when the types differ); the position stays when none does.
        /// </summary>
        public static void ListBoxSelect(BindingSource bindingSource, string column, object value)
        {
            PropertyDescriptor property = bindingSource.GetItemProperties(null).Find(column, true);
            if (property == null)
                return;
            for (int i = 0; i < bindingSource.Count; i++)
            {
                object item = property.GetValue(bindingSource[i]);
                if (object.Equals(item, value)
                    || (item != null && value != null && item.ToString() == value.ToString()))
                {
                    bindingSource.Position = i;
                    return;
                }
            }
        }
    }
}
