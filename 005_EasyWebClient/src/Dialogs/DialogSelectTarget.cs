/*
 * Shows a modal dialog in which the user picks a value from each of several named option lists
 * passed in through the parameter bag, then writes the picks back into that bag. Execute stores
 * the parameters and calls Initialize, which checks the "datasource" entry and, for each list,
 * deep-copies one of the two hidden designer editors, places it under the label and fills it with
 * that list's items. The dialog height is then recomputed from the added rows. The OK button is
 * enabled only while a visible editor of the active kind holds a non-blank value, and its click
 * stores those values under "result", keyed by source key.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Runtime.Serialization.Formatters.Binary;
using System.Windows.Forms;
using EasyWeb.Client.Components.FieldEditors;
using Tortadex.Application;
using Tortadex.SharedItems.Controls;
using Tortadex.SharedItems.FieldEditors;
using Zenrilin;
using Zenrilin.Utils;

namespace EasyWeb.Client.Dialogs
{
    [PluginForm(Singleton = true)]
    public partial class DialogSelectTarget: ExecuteFormBase
    {
        /// <summary>
        /// Vertical gap in pixels between stacked editors, used both in each row's offset and in
        /// the height sum.
        /// </summary>
        private readonly int _controlHSpace = 3;
        private readonly string _dataSourceKey = "datasource";
        /// <summary>
        /// Layout measurements taken once from the designer layout in InitializeCustom, before any
        /// clone exists, so clones are placed relative to the templates' original geometry.
        /// </summary>
        private int _dialogOriginalHeight;
        private int _labelOriginalTop;
        private int _labelOriginalHeight;
        private int _controlOriginalY;
        private int _controlOriginalX;
        private int _comboWidth;
        private int _comboOriginalHeight;
        private int _comboXOriginalHeight;
        /// <summary>
        /// Parameter bag from Execute, read by Initialize and written by the OK click handler.
        /// </summary>
        private NamedParams _Params;


        public DialogSelectTarget()
        {
            InitializeComponent();

            this.InitializeCustom();
        }


        private void InitializeCustom()
        {
            // The designer editors serve only as templates to clone, so they stay hidden; each
            // clone is made visible on its own.
            editCombo.Visible = false;
            editComboX.Visible = false;

            _dialogOriginalHeight = this.Height;
            _labelOriginalTop = label1.Top;
            _labelOriginalHeight = label1.Height;
            _controlOriginalX = editCombo.Left;
            _comboWidth = editCombo.Width;
            // The first editor row starts 12 px below the label; Initialize recomputes this after
            // the label text is set.
            _controlOriginalY = _labelOriginalTop + _labelOriginalHeight + 12;
            _comboOriginalHeight = editCombo.Height;
            _comboXOriginalHeight = editComboX.Height;
            // Removing one combo row gives a base height with no editor rows, e.g. 200 - 22 = 178;
            // Initialize adds the real rows back.
            _dialogOriginalHeight -= _comboOriginalHeight;
        }


        public override bool Execute(NamedParams aParams)
        {
            _Params = aParams;
            // The dialog opens whatever Initialize returns; on bad input only the label shows the
            // message and no editors are added.
            this.Initialize();

            return this.ExecuteAsDialogAndDisposeAfter() == DialogResult.OK;
        }


        private bool Initialize()
        {
            bool result = false;

            // A missing key and a null value both end here.
            if(!_Params.ContainsKey(_dataSourceKey) || !_Params.ContainsAndNotNull(_dataSourceKey))
            {
                label1.Text = "No data source to select target";
                return result;
            }

            // Expected shape: source key mapped to a list of (value, text) pairs.
            if(!(_Params[_dataSourceKey] is IDictionary<string, List<Tuple<string, string>>> dict))
            {
                label1.Text = "Bad data source format to select target";
                return result;
            }

            // Rejected only when there are no entries or every list is null or empty; if some
            // lists are filled, an empty list still gets an editor with no items.
            if(dict.Count == 0 || dict.All(it => it.Value == null || it.Value.Count == 0))
            {
                label1.Text = "Empty data source to select target";
                return result;
            }

            label1.Text = _Params.GetStringNullableOrDefault("text", "<undefined text>");
            // Uses the label's height after its text is set, not the stored original.
            _controlOriginalY = _labelOriginalTop + label1.Height + 12;

            // A missing "single_select" means single select with plain combos; false switches to
            // checked-list combos.
            var singleSelect = _Params.GetNullable<bool>("single_select") ?? true;

            // Starts at 10 px of padding on top of the base height.
            int controlsHeightSums = 10;
            int captionWidth = 0;

            // idx is the entry's position in the dictionary enumeration and sets the row; Tag
            // holds the source key that btnOk_Click uses as the result key.
            dict.ForEach((src, idx) => {
                var ctrl = this.CloneControl(src, idx, singleSelect);
                ctrl.Tag = src.Key;
                captionWidth = Math.Max(TextRenderer.MeasureText(ctrl.Caption, ctrl.Font).Width, captionWidth);
                Controls.Add(ctrl);

                controlsHeightSums += ctrl.Height + _controlHSpace;
            } );

            // Every FieldEditBase on the form, the hidden templates included, gets the widest
            // caption width so the edit areas line up.
            Controls.OfType<FieldEditBase>().ForEach(it => it.CaptionWidth = captionWidth);

            // Values preset before the editors were added are reflected in the OK button once the
            // dialog shows, since the editors count as visible only then.
            if(!singleSelect)
                this.Shown += this.editComboX_EditValueChanged;

            // E.g. base 178 with two 22 px combos: 10 + 2 * (22 + 3) = 60, so height 238.
            this.Height = _dialogOriginalHeight + controlsHeightSums;

            return true;
        }


        private FieldEditBase CloneControl(KeyValuePair<string, List<Tuple<string, string>>> src, int idx, bool singleSelect)
        {
            // The key is looked up as an object type provider; if one is found its type name
            // becomes the caption, otherwise the key itself.
            Func<string,string> GetSrcName = (pfx) => {
                var client = EwObjects.EwObjectsManager.GetEwObjectTypeProvider(pfx);
                return client?.EwObjectTypeName ?? pfx;
            };

            // A blank key gets a 1-based positional caption, e.g. idx 0 gives "Source #1".
            var caption = string.IsNullOrWhiteSpace(src.Key) ? $"Source #{idx+1}" : GetSrcName(src.Key.Trim());

            if(!singleSelect)
                return CloneComboX(caption, src.Value, idx);

            return CloneCombo(caption, src.Value, idx);
        }


        private FieldEditBase CloneCombo(string caption, IList<Tuple<string, string>> src, int idx)
        {
            var combo = (FieldEditBasicComboSelect)DeepClone(editCombo);
            // Row y = start + idx * (height + gap); e.g. start 40, height 22, idx 2 gives 40 + 2 *
            // 25 = 90.
            combo.Location = new Point(_controlOriginalX, _controlOriginalY + idx * (_comboOriginalHeight + _controlHSpace));
            combo.Width = _comboWidth;
            combo.Caption = caption;
            combo.Visible = true;
            combo.EditValueChanged += this.editCombo_EditValueChanged;

            if(src != null && src.Count > 0)
            {
                combo.SetItems(src.Select(kvp => new ValueOptionItem(){Value = kvp.Item1, Text = kvp.Item2}).ToArray(), true, true);
                // Selection is cleared after filling so no item starts chosen and OK depends on
                // the user's pick.
                combo.EditValue = null;
            }

            return combo;
        }


        /// <summary>
        /// Checked combos load items through the GetData callback run by Init; AutoInit is false so
        /// loading happens only at the Init call below, after the callback is attached.
        /// </summary>
        private FieldEditBase CloneComboX(string caption, IList<Tuple<string, string>> src, int idx)
        {
            var combox = (FieldEditCheckedListBoxCombo)DeepClone(editComboX);
            combox.Location = new Point(_controlOriginalX, _controlOriginalY + idx * (_comboXOriginalHeight + _controlHSpace));
            combox.Width = _comboWidth;
            combox.Caption = caption;
            combox.AutoInit = false;
            combox.Visible = true;
            combox.EditValueChanged += this.editComboX_EditValueChanged;

            if(src != null && src.Count > 0)
            {
                int rowsCount = 0;
                // rowsCount is captured by the callback so the loaded row count is readable after
                // Init returns.
                combox.GetData += () => {
                    var data = editComboX_OnGetData(src);
                    rowsCount = data?.Rows.Count ?? 0;
                    return data;
                };

                combox.Init();

                // A list with exactly one row gets that entry preselected.
                if(rowsCount == 1)
                    combox.EditValue = src[0].Item1;
            }

            return combox;
        }


        /// <summary>
        /// Copies an object in one of three ways: serializable non-arrays by a binary
        /// serialize/deserialize round trip; arrays by creating an array of the same type and
        /// lengths and cloning each element recursively; anything else by creating an instance with
        /// the parameterless constructor and copying properties in two passes. A property that
        /// throws in either pass is skipped, keeping the new instance's default.
        /// </summary>
        public dynamic DeepClone( dynamic ob1 )
        {
            dynamic ob2 = null;

            if ( ob1.GetType().IsSerializable && !ob1.GetType().IsArray )
            {
                if ( ob1 != null )
                {
                    using ( MemoryStream ms = new MemoryStream() )
                    {
                        var bf = new BinaryFormatter();
                        bf.Serialize(ms, ob1);
                        ms.Position = 0;
                        ob2 = bf.Deserialize(ms);
                    }
                }
            }
            else if ( ob1.GetType().IsArray )
            {
                var rank = ob1.Rank;
                object[] lengths = new object[rank];
                long[] indices = new long[rank];

                // Lengths are boxed into object[] so they can be passed as the array type's
                // constructor arguments.
                for ( int i = 0; i < rank; i++ )
                {
                    indices[i] = 0;
                    lengths[i] = ob1.GetUpperBound(i) + 1;
                }

                ob2 = System.Activator.CreateInstance(ob1.GetType(), lengths);

                for ( long count = 0; count < ob2.Length; count++ )
                {
                    ob2.SetValue(this.DeepClone(ob1.GetValue(indices)), indices);
                    // Odometer step over indices: the first dimension advances, wrapping to 0 and
                    // carrying on; for 2x2 the order is (0,0), (1,0), (0,1), (1,1).
                    for ( int i = 0; i <= indices.GetUpperBound(0); i++ )
                        if ( indices[i] < ob2.GetUpperBound(i) )
                        {
                            indices[i]++;
                            break;
                        }
                        else
                            indices[i] = 0;
                }
            }
            else
            {
                PropertyInfo[] properties = ob1.GetType().GetProperties();
                ob2 = System.Activator.CreateInstance(ob1.GetType());

                foreach ( var property in properties )
                {
                    try
                    {
                        if ( property.PropertyType.GetInterface("System.Collections.ICollection", true) != null )
                        {
                            int idx = 0;
                            dynamic col = property.GetValue(ob1, null) as System.Collections.IEnumerable;
                            // The single-argument Add overload is chosen by the first element's
                            // type; an empty collection throws at col[0] and the catch skips the
                            // property.
                            var addMethod = property.PropertyType.GetMethods().Where(m => m.Name == "Add").Where(p => p.GetParameters().Count() == 1).First(f => {
                                var parType = f.GetParameters()[0].ParameterType;

                                return col[0].GetType().IsSubclassOf(parType) || parType == col[0].GetType();
                            });
                            var addParType = addMethod.GetParameters()[0].ParameterType;
                            var parTypeCanAdd = col[0].GetType().IsSubclassOf(addParType) || addParType == col[0].GetType();

                            if(!parTypeCanAdd)
                                continue;

                            while(idx < col.Count)
                            {
                                var val = this.DeepClone(col[idx]);

                                addMethod.Invoke(property.GetValue(ob2, null), new object[]{val});

                                idx ++;
                            }
                        }
                    }
                    catch { }
                }

                // Second pass: serializable values are assigned as the same reference without
                // recursion; other types are copied through their Clone method when one exists.
                foreach ( var property in properties )
                {
                    try
                    {
                        if ( property.PropertyType.IsSerializable && property.CanWrite )
                        {
                            var val = property.GetValue(ob1, null);
                            property.SetValue(ob2, val, null);
                        }
                        if ( !property.PropertyType.IsSerializable && property.CanWrite )
                        {
                            var val = property.GetValue(ob1, null);
                            if(property.PropertyType.GetMethod("Clone") != null)
                            {
                                var cloned = ((dynamic)val).Clone();
                                property.SetValue(ob2, cloned, null);
                            }
                        }
                    }
                    catch { }
                }
            }

            return ob2;
        }


        private void btnOk_Click(object sender, EventArgs e)
        {
            // Also runs on Cancel, since the designer wires the cancel button to this handler.
            // Only visible editors with a non-blank value count, which leaves out the hidden
            // templates; keys come from Tag.
            _Params["result"] = Controls.OfType<FieldEditBase>().Where(it => it.Visible && !string.IsNullOrWhiteSpace(it.EditValueAsString)).ToDictionary(it=>(string)it.Tag, it=>it.EditValueAsString);
        }


        private void DialogSelectTarget_OnStateRead(StateReadWriteEventArgs e)
        {
        }


        private void DialogSelectTarget_OnStateWrite(StateReadWriteEventArgs e)
        {
        }


        /// <summary>
        /// Builds a "Value"/"Text" table matching the checked combo's ValueMember and
        /// DisplayMember; returns null when no rows were added.
        /// </summary>
        private DataTable editComboX_OnGetData(IList<Tuple<string, string>> src)
        {
            var result = new DataTable();
            result.Columns.Add("Value", typeof(object));
            result.Columns.Add("Text", typeof(string));
            if(src != null)
            {
                src.ForEach(kvp => {
                    var row = result.NewRow();
                    row["Value"] = kvp.Item1;
                    row["Text"] = kvp.Item2;
                    result.Rows.Add(row);
                } );
            }

            return result.Rows.Count > 0 ? result : null;
        }


        private void editCombo_EditValueChanged(object sender, EventArgs e)
        {
            // Only single-select combos count; the hidden template is excluded by the Visible
            // test.
            btnOk.Enabled = Controls.OfType<FieldEditBasicComboSelect>().Any(it => it.Visible && !string.IsNullOrWhiteSpace(it.EditValueAsString));
        }


        private void editComboX_EditValueChanged(object sender, EventArgs e)
        {
            // Also runs on Shown for multi-select, when the cloned editors first count as visible.
            btnOk.Enabled = Controls.OfType<FieldEditCheckedListBoxCombo>().Any(it => it.Visible && !string.IsNullOrWhiteSpace(it.EditValueAsString));
        }
    }
}
