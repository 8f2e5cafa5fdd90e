/*
 * Applies a related-list action to relation sub views chosen by object prefix. For Add and Remove
 * it reads object identifiers from the clipboard text, grouped by prefix; for Clear it reads none.
 * A callback returns caption and control pairs for each prefix. If every prefix has exactly one
 * control, those controls are used directly; otherwise a selection dialog lets the user pick
 * controls by position. Each chosen control then receives the action, the parents and that
 * prefix's identifiers.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using EasyWeb.Client.Dialogs;
using EasyWeb.Client.Interfaces.SubViews;
using EasyWeb.Interfaces;
using Tortadex.Application;
using Zenrilin;
using Zenrilin.Utils;

namespace EasyWeb.Client.SubViews
{
  public class SubViewsHelper
  {
    public enum RelatedListAction
    {
      Add,
      Remove,
      Clear
    }

    public static void AddOrRemoveRelatedObjects(
      RelatedListAction action,
      EwObjectIdentifier[] parents,
      Func<IEnumerable<string>, IEnumerable<IGrouping<string, Tuple<string, ISubViewControlRelation>>>> getControlsAndCaptionsByPrefixes,
      string dialogText)
    {
      if (parents.Length == 0)
        return;

      string clipboard = System.Windows.Forms.Clipboard.GetText();

      // For Clear nothing is parsed, so the callback receives a null prefix list and idsDict stays
      // null.
      IEnumerable<IGrouping<string, EwObjectIdentifier>> idsResult = action == RelatedListAction.Clear ? null : ClipboardHelper.GetObjectIdentifierListGrouped(clipboard, () => false);
      Dictionary<string, List<EwObjectIdentifier>> idsDict = idsResult?.ToDictionary(it => it.Key, it => it.ToList());

      var controlsAndCaptionsByPrefix = getControlsAndCaptionsByPrefixes(idsResult?.Select(it => it.Key)).ToDictionary(it => it.Key, it => it.ToList());

      var sel = new Dictionary<string, List<ISubViewControlRelation>>();

      var dataForDialogSelect = new Dictionary<string, List<Tuple<string, string>>>();
      switch (controlsAndCaptionsByPrefix.Count)
      {
        case 0:
          break;
        case 1:
          var item = controlsAndCaptionsByPrefix.First();
          // Each dialog option uses the control's position in its prefix list as the key and its
          // caption as the text; for example, captions A and B become 0:A and 1:B.
          dataForDialogSelect = new Dictionary<string, List<Tuple<string, string>>>() { { item.Key, item.Value.Select((i, idx) => Tuple.Create<string, string>(idx.ToString(), i.Item1)).ToList() } };
          break;
        default:
          dataForDialogSelect = controlsAndCaptionsByPrefix.ToDictionary(it => it.Key, it => it.Value.Select((i, idx) => Tuple.Create<string, string>(idx.ToString(), i.Item1)).ToList());
          break;
      }

      if (dataForDialogSelect.Count == 0)
        return;

      // With exactly one control per prefix, no dialog is shown.
      if (dataForDialogSelect.All(it => it.Value.Count == 1))
      {
        sel = controlsAndCaptionsByPrefix.ToDictionary(it => it.Key, it => new List<ISubViewControlRelation>() { it.Value[0].Item2 });
      }
      else
      {
        var par1 = new NamedParams(
            "single_select", false,
            "text", dialogText,
            "datasource", dataForDialogSelect
            );

        if (TortadexApplication.ExecuteForm(typeof(DialogSelectTarget), par1))
        {
          var result = par1.GetValueOrDefault("result", null) as IDictionary<string, string>;
          if (result != null && result.Count > 0)
          {
            foreach (var res in result)
            {
              if (!String.IsNullOrWhiteSpace(res.Value))
              {
                // The dialog result maps each prefix to comma-separated positions, such as "0, 2".
                // These are trimmed, parsed and looked up in that prefix's list from the callback.
                foreach (var idx in res.Value.Split(new[] { ',' }, StringSplitOptions.RemoveEmptyEntries).Select(ita => ita.Trim()).Where(ita => ita.Length > 0).Select(ita => int.Parse(ita)))
                {
                  List<ISubViewControlRelation> c;
                  if (!sel.TryGetValue(res.Key, out c))
                  {
                    c = new List<ISubViewControlRelation>();
                    sel[res.Key] = c;
                  }
                  c.Add(controlsAndCaptionsByPrefix[res.Key][idx].Item2);
                }
              }
            }
          }
        }
      }

      if (sel.Count > 0)
      {
        foreach (var it in sel)
        {
          List<EwObjectIdentifier> ids = null;
          if (idsDict != null && idsDict.Count != 0)
            idsDict.TryGetValue(it.Key, out ids);

          // Add and Remove skip a prefix that has no clipboard identifiers, while Clear always
          // proceeds, passing ids as null.
          if (!(action != RelatedListAction.Clear && Zenrilin.Utils.EnumerableExtensions.IsNullOrEmpty(ids)))
          {
            foreach (var ctrl in it.Value)
            {
              switch (action)
              {
                case RelatedListAction.Add:
                case RelatedListAction.Remove:
                case RelatedListAction.Clear:
                  ctrl.AddOrRemoveRelatedObjects(action, parents, ids);
                  break;
                default:
                  return;
              }
            }
          }
        }
      }
    }
  }
}
