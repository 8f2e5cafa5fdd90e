/*
 * Holds one report's format, title, start time and data size, a storage folder under the reports
 * root named by its id, and an optional row in the global reports list view. Setting ContainerId
 * creates the folder, the save methods write files into it and update DataSize, and each setter
 * copies its new value into the row once the row exists. SetComplete marks the report finished and
 * adds its row; for global reports it also shows the reports container and selects the row, then
 * it saves the list through ReportsManager. DeleteReport reverses this: row, folder, list entry,
 * then the saved list.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Globalization;
using System.Text;
using System.Windows.Forms;
using Tortadex.Application.Profiles;

namespace Tortadex.Reports
{
  /// <summary>
  /// ReportsManager writes instances into reports.dat with BinaryFormatter; the NonSerialized list
  /// row and disposed flag come back as defaults, so rows are rebuilt with AddToListView.
  /// </summary>
  [Serializable]
  public class ReportContainer : IDisposable
  {
    [NonSerialized]
    private ListViewItem _ListViewItem;

    public ReportContainer()
    {
    }
    public ReportContainer(string aFormat, bool aGlobalView)
    {
      _ReportFormat = aFormat;
      _GlobalView = aGlobalView;
    }

    public void AddToListView()
    {
      // Only global reports get a row, and only while the global container exists; a second call
      // does nothing because the row is kept.
      if (_GlobalView && ReportsManager.GlobalReportsContainer != null)
      {
        var view = ReportsManager.GlobalReportsContainer.ReportsView;
        if (_ListViewItem == null)
        {
          // Inserted at index 0 so the newest report is on top; the subitem order of start, title,
          // format and size matches indexes 0 to 3 used by the setters.
          _ListViewItem = view.Items.Insert(0, StartAt.ToString(CultureInfo.InvariantCulture));
          _ListViewItem.SubItems.Add(ReportTitle);
          _ListViewItem.SubItems.Add(ReportFormat);
          _ListViewItem.SubItems.Add(string.Format("{0:#,##0}", DataSize));
          _ListViewItem.Tag = this;
        }
      }
    }
    public void RemoveFromListView()
    {
      if (_ListViewItem != null)
      {
        _ListViewItem.Remove();
        _ListViewItem = null;
      }
    }

    public void SetViewBy(BaseReportView aReportView)
    {
      aReportView.ReportContainer = this;
      aReportView.SetFocus();
    }

    /// <summary>
    /// Reports root, then the id, then a separator; with an empty ContainerId this is the reports
    /// root itself.
    /// </summary>
    public string ReportStoragePath
    {
      get
      {
        var result = ReportsManager.ReportsRootPath;
        result += ContainerId;
        result += Path.DirectorySeparatorChar;
        return result;
      }
    }

    public string MainReportFileName
    {
      get
      {
        return "index." + _ReportFormat;
      }
    }
    public string MainReportFileNameFull
    {
      get
      {
        return ReportStoragePath + MainReportFileName;
      }
    }
    public void SaveMainReportFileData(byte[] aData)
    {
      SaveReportDataFile(MainReportFileName, aData);
    }
    public void SaveMainReportFileData(string aData)
    {
      SaveReportDataFile(MainReportFileName, aData);
    }
    public string GetReportDataFileNameFull(string aFileName)
    {
      return ReportStoragePath + aFileName;
    }
    public void SaveReportDataFile(string aFileName, byte[] aData)
    {
      var stream = new FileStream(GetReportDataFileNameFull(aFileName), FileMode.Create, FileAccess.Write);
      try
      {
        stream.Write(aData, 0, aData.Length);
        stream.Flush();
        // The length is taken after writing the whole array, so DataSize reflects the last file
        // saved, not a total over all files.
        DataSize = (int)stream.Length;
      }
      finally
      {
        stream.Close();
      }
    }
    public void SaveReportDataFile(string aFileName, string aData)
    {
      var stream = new StreamWriter(new FileStream(GetReportDataFileNameFull(aFileName), FileMode.Create, FileAccess.Write), Encoding.UTF8);
      try
      {
        stream.Write(aData);
        stream.Flush();
        // Encoding.UTF8 writes a three-byte byte-order mark first, so for "abc" DataSize becomes
        // 6.
        DataSize = (int)stream.BaseStream.Length;
      }
      finally
      {
        stream.Close();
      }
    }

    public void DeleteReportData()
    {
      if (Directory.Exists(ReportStoragePath))
      {
        Directory.Delete(ReportStoragePath, true);
      }
    }

    /// <summary>
    /// Order matters: the row goes first, then the folder, then the list entry, and saving last
    /// keeps this report out of reports.dat.
    /// </summary>
    public void DeleteReport()
    {
      RemoveFromListView();
      DeleteReportData();
      ReportsManager.RemoveReportFromList(this);
      ReportsManager.SaveReportsList();
    }

    private string _ContainerId = string.Empty;
    public string ContainerId
    {
      get { return _ContainerId; }
      set
      {
        _ContainerId = value;
        // Creating the folder here lets callers save files right after CreateReportContainer
        // assigns the id.
        if (_ContainerId != string.Empty)
        {
          Directory.CreateDirectory(ReportStoragePath);
        }
      }
    }

    private bool _IsComplete;
    public bool IsComplete
    {
      get { return _IsComplete; }
      set { _IsComplete = value; }
    }

    private bool _GlobalView = true;
    public bool GlobalView
    {
      get { return _GlobalView; }
      set { _GlobalView = value; }
    }

    public void SetComplete()
    {
      _IsComplete = true;
      AddToListView();
      if (_GlobalView)
      {
        ReportsManager.ShowReportsContainer();
        SelectInListView();
      }
      ReportsManager.SaveReportsList();
    }

    private string _ReportTitle = string.Empty;
    public string ReportTitle
    {
      get { return _ReportTitle; }
      set
      {
        _ReportTitle = value;
        if (_ListViewItem != null)
        {
          _ListViewItem.SubItems[1].Text = value;
        }
      }
    }

    private DateTime _StartAt = DateTime.Now;
    public DateTime StartAt
    {
      get { return _StartAt; }
      set
      {
        _StartAt = value;
        if (_ListViewItem != null)
        {
          _ListViewItem.SubItems[0].Text = value.ToString(CultureInfo.InvariantCulture);
        }
      }
    }

    private string _ReportFormat = string.Empty;
    public string ReportFormat
    {
      get { return _ReportFormat; }
      set
      {
        _ReportFormat = value;
        if (_ListViewItem != null)
        {
          _ListViewItem.SubItems[2].Text = value;
        }
      }
    }

    private int _DataSize;
    public int DataSize
    {
      get { return _DataSize; }
      set
      {
        _DataSize = value;
        if (_ListViewItem != null)
        {
          // Formats with the current culture's group separators, for example 1234567 as 1,234,567.
          _ListViewItem.SubItems[3].Text = string.Format("{0:#,##0}", value);
        }
      }
    }

    public void SelectInListView()
    {
      if (_ListViewItem != null)
      {
        // Repainting is suspended while every row is deselected, leaving this row as the only
        // selection; finally ensures EndUpdate runs.
        _ListViewItem.ListView.BeginUpdate();
        try
        {
          foreach (ListViewItem item in _ListViewItem.ListView.Items)
          {
            item.Selected = false;
          }
          _ListViewItem.Selected = true;
        }
        finally
        {
          _ListViewItem.ListView.EndUpdate();
        }
      }
    }

    /// <summary>
    /// Null when no viewer type is registered for this format.
    /// </summary>
    public BaseReportView CreateReportView()
    {
      return ReportsManager.CreateReportView(ReportFormat);
    }

    [NonSerialized]
    private bool _Disposed;
    public void Dispose()
    {
      if (!_Disposed)
      {
        _Disposed = true;
      }
    }
  }
}
