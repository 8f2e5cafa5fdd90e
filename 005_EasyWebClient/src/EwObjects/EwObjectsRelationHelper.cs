using DevExpress.Utils;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid.Views.Grid.ViewInfo;
using EasyWeb.Client.Components;
using EasyWeb.Client.Components.CustomFields;
using EasyWeb.Client.Properties;
using EasyWeb.Interfaces;
using Centaur.Data;
using Tortadex.Application;
using Tortadex.Application.Dialogs;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Linq.Expressions;
using System.Text;
using System.Windows.Forms;
using Zenrilin;
using Zenrilin.Data;
using Zenrilin.Utils;
using Centaur.Client;

namespace EasyWeb.Client.EwObjects
{
	public static class EwObjectsRelationHelper
	{
		#region VolaniSp
		/// <summary>
		/// <para>Metoda přidá objektům v seznamu nadřazených objektů nový vztah k jednomu nebo více objektům v seznamu podřízených objektů bez duplicit vztahu, typ vztahu zajišťuje metoda očištění výraz typu vztahu bez ohledu zda-li se jedná o systémový vztah nebo-li uživatelsky definovaný.</para>
		/// <para>V seznamu nemusí jít vždy o stejný typ objektu (aplikace pak nemusí vždy znát přesný 'Tag' objektu tj. jejich qxConnectParams.ProviderIdentifier)</para>
		/// <para>Metoda nezajišťuje automaticky contraints relací (používaných v systémových pojmových slovnících), jedná se pouze o přidání vztahu, metoda oznámí kolik nebylo vytvořeno z implementačních důvodů (s rozdílem stejných identifikátorů objektů a typu relace), navíc oznámí problémy při hodnotě 'errorOccured == true'.</para>
		/// </summary>
		public static int[] AddRelatedItems(string[] parentObjectIds, EwObjectIdentifier[] relatedItemEwoids, string relationTypeIdentifier, bool showStatsAfter = false)
		{
			int[] result = null;
			// Both lists must hold at least one item; an empty list throws instead of sending a
			// no-op call to the server.
			if (parentObjectIds == null || parentObjectIds.Length == 0)
				throw new CentaurClientException(Resources.EwObjectsRelationHelper_SuperiorObjectsIdentifiersListUndefined_Message);

			if (relatedItemEwoids == null || relatedItemEwoids.Length == 0)
				throw new CentaurClientException(Resources.EwObjectsRelationHelper_RelatedItemsIdentifiersListUndefined_Message);

			// When the user declines, nothing is sent and null is returned, the same value as a
			// failed server call.
			if (AskUserHelper.AskForMultipleRecordsChange(parentObjectIds.Length))
			{
				Params paramFlush = new Params()
				.Add("ParentObjectIds", parentObjectIds)
				.Add("ItemObjectIds", relatedItemEwoids.Select(ewoid => ewoid.Identifier).ToArray())
				.Add("RelationTypeIdentifier", relationTypeIdentifier);

				var flushResponse = ModuleIndex.GetQxModule().ExecuteParams("sys_object_relation_add", paramFlush);
				// Any positive response code counts as failure: an error box is shown and null
				// returned, so callers cannot tell a refusal from a failed call.
				if (flushResponse.ResponseCode > 0)
				{
					Tortadex.Application.ErrorHandlingManager.ShowMessageBox(Resources.EwObjectsRelationHelper_AddRelatedItemsCallFailed_Message);
					return null;
				}
				else
				{
					Params resultX = flushResponse.Params;

					// The server's arrays are cast directly; a missing key makes Length throw here
					// or below.
					result = (int[])resultX.GetValue("IdsOfRecordsInserted", false);
					var addSelfAttemptIdentifiers = (string[])resultX["AddSelfAttemptIdentifiers"];
					int recsInsertedCount = result.Length;
					var parentsNotExists = (string[])resultX["ParentObjectIdentifiersNotExists"];
					var resultsBuilder = new ErrorHandlingMessageBuilder();
					// The inserted count is shown when asked for, and always when more than one
					// parent was given.
					if (showStatsAfter || (parentObjectIds.Length > 1))
					{
						resultsBuilder.Add(
							String.Format(Resources.EwObjectsRelationHelper_StatsResultMain_Message_FormatString, recsInsertedCount)
						);
					}
					if (parentsNotExists.Length > 0)
					{
						resultsBuilder.Add(
							String.Format(
								(parentsNotExists.Length == 1) ? Resources.EwObjectsRelationHelper_StatsNotFound_One_Message_FormatString : ((parentsNotExists.Length >= 2 && parentsNotExists.Length <= 4) ? Resources.EwObjectsRelationHelper_StatsNotFound_TwoToFour_Message_FormatString : Resources.EwObjectsRelationHelper_StatsNotFound_FiveAndMore_Message_FormatString),
							parentsNotExists.Length), 
							Resources.EwObjectsRelationHelper_ObjectsIdentifiersList_Message + Environment.NewLine + String.Join(Environment.NewLine, parentsNotExists)
						);
					}

					// Identifiers the server refused because an object would relate to itself are
					// listed separately, with a singular or plural heading.
					if (addSelfAttemptIdentifiers.Length > 0)
					{
						resultsBuilder.Add(
							(addSelfAttemptIdentifiers.Length == 1) ? Resources.EwObjectsRelationHelper_StatsParentNotInserted_Message : Resources.EwObjectsRelationHelper_StatsParentsNotInserted_Message,
							String.Format(Resources.EwObjectsRelationHelper_StatsNotFoundList_Message_FormatString, Environment.NewLine) + String.Join(Environment.NewLine, addSelfAttemptIdentifiers)
						);

					}
					// The builder is shown even when no line was added to it.
					resultsBuilder.ShowMessageBox();
				}
			}

			return result;
		}

		/// <summary>
		/// <para>Metoda odebere ze systému vztah definovaný svým EwObjectRelation.Id</para>
		/// <para>Uživatel před realizací odebrání potvrdí dotaz - zda-li je skutečně chce odebrat (chcete odebrat %1%) což je implementováno v této definici.</para>
		/// </summary>
		public static bool RemoveRelatedItems(int[] ewObjectRelationIds, string recordTypeName = null)
		{
			if (ewObjectRelationIds == null || ewObjectRelationIds.Length == 0)
				throw new CentaurClientException(Resources.EwObjectsRelationHelper_RelationsIdentifiersListUndefined_Message);

			// A blank record type name falls back to the generic relation label in the
			// confirmation question.
			if (RecordDeleteDialog.Ask(String.IsNullOrWhiteSpace(recordTypeName) ? Resources.EwObjectsRelationHelper_ObjectRelation_Ask_RecordTypeName : recordTypeName, ewObjectRelationIds.Length, false))
			{
				Params paramFlush = new Params().Add("EwObjectRelationIds", ewObjectRelationIds);

				var flushResponse = ModuleIndex.GetQxModule().ExecuteParams("sys_object_relation_delete", paramFlush).Params;
				// Only the server's Result flag is returned; the response code is not checked
				// here.
				return flushResponse.GetBoolean("Result");
			}
			return false;
		}

		/// <summary>
		/// <para>Metoda odebere ze systému skupinu vztahů, identifikují se vrácenými identifikátory nadřazených objektů v seznamu.</para>
		/// <para>V seznamu nemusí jít vždy o stejný typ objektu (aplikace pak nemusí vždy znát přesný 'Tag' objektu tj. jejich qxConnectParams.ProviderIdentifier)</para>
		/// <para>Takto je zajištěno že se nezmění typ vztahu nadřazených objektů, typ vztahu se ověřuje při mazání (pokud není explicitně uveden 'allowNullOrEmptyRelatedEwoids' pak se ověřuje shodu jak identifikátorů tak i typu vztahu - nelze mazat v režimu "removeAll", to by mohl uživatel také implementoat sám - jednotlivé probrání spisů, tady se řeší implementace pro mazání pouze atomicky a v "jednom-duchu" tak jak to chci vidět jako uživatel).</para>
		/// <para>Pokud má nadřazený objekt odpovídající typ vztahu a má navíc uvedený identifikátor mezi příslušenstvím pak se takový vztah je smazán, pokud je žádaný vztah nalezen a má jiný typ vztahu pak je smazán a zpráva je upravena o skutečnosti že typ vztahu není v pořádku (Tato většinou poukazuje na problém se skutečně žádaným typem vztahu resp. jeho zpřesněním v konfiguraci rozhraní).</para>
		/// <para>Metoda nezajišťuje automaticky contraints relací (používaných v systémových pojmových slovnících), jedná se pouze o přidání vztahu.</para>
		/// <para>V případě že uživatel chce odebrat ze spisu všechny relace ignorujíc posilující prvek jejich existence - typ relace nebudiž-li uveden pak stačí identifikátor pro mazání, každý identifikátor relace pak smaže všechny relace mezi objekty ignorujíc jejich typ.</para>
		/// </summary>
		public static bool RemoveRelatedItems(string[] parentObjectIds, EwObjectIdentifier[] relatedItemEwoids, string relationTypeIdentifier, bool allowNullOrEmptyRelatedEwoids = false, string recordTypeName = null)
		{
			if (parentObjectIds == null || parentObjectIds.Length == 0)
				throw new CentaurClientException(Resources.EwObjectsRelationHelper_SuperiorObjectsIdentifiersListUndefined_Message);

			// With allowNullOrEmptyRelatedEwoids set, the item list may be null or empty, and the
			// server then receives null item identifiers.
			if (!allowNullOrEmptyRelatedEwoids)
			{
				if (relatedItemEwoids == null || relatedItemEwoids.Length == 0)
					throw new CentaurClientException(Resources.EwObjectsRelationHelper_RelatedItemsIdentifiersListUndefined_Message);
			}

			// A null item list passes a null count to the confirmation dialog.
			if (RecordDeleteDialog.Ask(String.IsNullOrWhiteSpace(recordTypeName) ? Resources.EwObjectsRelationHelper_ObjectRelation_Ask_RecordTypeName : recordTypeName, relatedItemEwoids?.Length))
			{
				Params paramFlush = new Params()
				.Add("ParentObjectIds", parentObjectIds)
				.Add("ItemObjectIds", (relatedItemEwoids != null) ? relatedItemEwoids.Select(ewoid => ewoid.Identifier).ToArray() : null)
				.Add("RelationTypeIdentifier", relationTypeIdentifier);

				var flushResponse = ModuleIndex.GetQxModule().ExecuteParams("sys_object_relation_delete", paramFlush);
				var resultX = flushResponse.Params;
				return resultX.GetBoolean("Result");
			}
			return false;
		}

		/// <summary>
		/// <para>Metoda spustí destination proceduru pro zpracování vztahů ke skupině parentů na úrovni main schématu.</para>
		/// <para>Parametr 'commandparams' musí být nenulový, jinak bude vyvolána výjimka.</para>
		/// </summary>
		public static void ExecuteBatchCommand(Params commandParams)
		{
			// The parameters go to the EasyWeb module, not to the Qx module used by the add and
			// delete calls.
			ModuleIndex.GetModuleEasyWeb().ExecuteParams("sys_object_relation_batch_command", commandParams);
		} 
		#endregion

		#region Mark-Up
		internal static string GetUserObjectRelationPrefixByRelationProviderIdentifier(string relationProviderIdentifier)
		{
			// Matching is exact and case-sensitive; any other identifier, null included, returns
			// null, and callers treat that as an unknown provider.
			switch (relationProviderIdentifier)
			{
				case "pli_item": return "pli:";

				case "pli_category": return "plc:";

				case "scc_category": return "scc:";

				case "scp_product": return "scp:";

				case "customer": return "soc:";

				case "ew_item": return "ewi:";
			}

			return null;
		}

		/// <summary>
		/// <para>Metoda zajistí test zda-li se nelze ptát uživatele na editaci vztahu z důvodu známo-li předo že sloupec přemosťující vztahy jiného typu.</para>
		/// <para>Pokud je vysledek NULL nelze také editaci.</para>
		/// </summary>
		[Obsolete("už nepoužito", true)]
		internal static bool? RelationProviderDiffers(string userObjectRelationId, string rpId)
		{
			var prefix = GetUserObjectRelationPrefixByRelationProviderIdentifier(rpId);
			return String.IsNullOrWhiteSpace(prefix) ? (bool?)null : ((String.IsNullOrWhiteSpace(userObjectRelationId) || userObjectRelationId.StartsWith(prefix)) ? false : true);
		}

		[Obsolete("už nepoužito", true)]
		static bool SetRelationCellText<T>(Func<T> provideDataItem, string columnFieldName, string fieldNameToCompare, Expression<Func<T, string>> relationTitleColumnValue, Expression<Func<T, object>> relationColumnValue, ref string text) where T : class
		{
			bool result = true;
			if (StringComparer.InvariantCultureIgnoreCase.Compare(columnFieldName, fieldNameToCompare) == 0)
			{
				T dataItem = provideDataItem.Invoke();
				if ((dataItem != null) && DataUtils.IsNull(PropertyUtils.GetValueSafe(dataItem, relationTitleColumnValue)))
				{
					var columnValue = PropertyUtils.GetValueSafe(dataItem, relationColumnValue);
					if (!DataUtils.IsNull(columnValue))
					{
						text = Convert.ToString(columnValue);
					}
				}
				else
				{
					result = false;
				}
			}
			else
			{
				result = false;
			}
			return result;
		}

		/// <summary>
		/// Flag values are powers of two so several errors can be combined in one value.
		/// </summary>
		[Flags]
		public enum RelationValueError
		{
			None = 0,
			NotExists = 1,
			ProviderDiffers = 2,
			ProviderUndefined = 4,
			ProviderUnknown = 8,
			TitleOfRelationObjectIsEmpty = 16
		}

		/// <summary>
		/// The title checks and the provider checks run independently, so one result can combine a
		/// title flag with a provider flag.
		/// </summary>
		internal static RelationValueError GetColumnValueError<T>(T dataItem, string relationTitleColumnValue, Func<T, object> relationColumnValue, string relprocolumnValue, string relproConfigured)
		{
			RelationValueError result = RelationValueError.None;

			// hodnota titulu relace není naplněna, avšak relační hodnota není DbNull tedy v databázi neexistuje relace
			if (DataUtils.IsNull(relationTitleColumnValue))
			{
				// A missing title matters only when the relation column holds a value; a row with
				// neither is reported as no error.
				if (!DataUtils.IsNull(relationColumnValue(dataItem)))
				{
					result |= RelationValueError.NotExists;
				}
			}
			// název relace je uveden ale je tvořen pouze z netisknutelných (resp. nalez pouze z WhiteSpace znaků)
			else if (StringUtils.IsWhiteSpace(relationTitleColumnValue))
			{
				result |= RelationValueError.TitleOfRelationObjectIsEmpty;
			}

			// provider configured IS NULL or TRIM(provider.configured)=''
			if (String.IsNullOrWhiteSpace(relproConfigured))
			{
				result |= RelationValueError.ProviderUndefined;
			}
			else
			{
				var prefix = GetUserObjectRelationPrefixByRelationProviderIdentifier(relproConfigured);
				if (String.IsNullOrWhiteSpace(prefix))
				{
					result |= RelationValueError.ProviderUnknown;
				}
				else
				{
					// kontrola povoleného providera není v rozporu s providerem v relaci
					if (!String.IsNullOrWhiteSpace(relprocolumnValue) && !relprocolumnValue.StartsWith(prefix))
					{
						result |= RelationValueError.ProviderDiffers;
					}
				}
			}

			return result;
		}

		[Obsolete("už nepoužito", true)]
		static bool SetRelationCellStyle<T>(
			Func<T> provideDataItem,
			RowCellStyleEventArgs e, string columnFieldName, string fieldNameToCompare,
			Func<T, string> relationTitleColumnValue, Func<T, object> relationColumnValue,
			Func<T, bool?> relationProviderDiffers = null, Action<T, RelationValueError> setError = null,
			Color? errorBackColor = null, Color? errorForeColor = null) where T : class
		{
			return true;
		}
		#endregion

		#region Mark-Up -> Tooltips

		static readonly Lazy<string> _ErrorRelationDoesNotExist = new Lazy<string>(() => Resources.FieldEditSelectObjectRelatedLookupGrid_Relation_Does_Not_Exist_ToolTip_Message);
		static string ErrorRelationDoesNotExist { get { return _ErrorRelationDoesNotExist.Value; } }

		static readonly Lazy<string> _ErrorProviderDiffers = new Lazy<string>(() => Resources.FieldEditSelectObjectRelatedLookupGrid_Relation_Provider_Differs_ToolTip_Message);
		static string ErrorProviderDiffers { get { return _ErrorProviderDiffers.Value; } }

		static readonly Lazy<string> _TitleOfRelationObjectIsEmpty = new Lazy<string>(() => Resources.FieldEditSelectObjectRelatedLookupGrid_Relation_RelationObjectTitleEmpty_ToolTip_Message);
		static string TitleOfRelationObjectIsEmpty { get { return _TitleOfRelationObjectIsEmpty.Value; } }

		static readonly Lazy<string> _ErrorProviderUnknownFormatString = new Lazy<string>(() => Resources.FieldEditSelectObjectRelatedLookupGrid_Relation_Provider_Unknown_ToolTip_Message_FormatString);
		/// <summary>
		/// This field reads its Lazy value during static initialisation, so the resource is loaded
		/// at once, not on first use.
		/// </summary>
		internal static string ErrorProviderUnknownFormatString = _ErrorProviderUnknownFormatString.Value;

		static readonly Lazy<string> _ErrorProviderUndefined = new Lazy<string>(() => Resources.FieldEditSelectObjectRelatedLookupGrid_Relation_Provider_Undefined_ToolTip_Message);
		internal static string ErrorProviderUndefined = _ErrorProviderUndefined.Value;

		static void SetToolTip(string elementIdentifier, ToolTipControllerGetActiveObjectInfoEventArgs e, RelationValueError relationValueError, string relationProviderIdentifier, string errorRelationDoesNotExist, string errorProviderDiffers, string errorInactiveItem, string errorTitleOfRelationObjectIsEmpty)
		{
			StringBuilder sb = new StringBuilder();
			ToolTipIconType toolTipIconType = ToolTipIconType.WindowsLogo;

			// Asterisk marks the heavier errors; later checks switch the icon to Question only if
			// Asterisk has not been set, so Asterisk always wins.
			if (relationValueError.HasFlag(RelationValueError.NotExists))
			{
				sb.AppendLine(String.IsNullOrWhiteSpace(errorRelationDoesNotExist) ? ErrorRelationDoesNotExist : errorRelationDoesNotExist);
				toolTipIconType = ToolTipIconType.Asterisk;
			}

			// An undefined provider hides the Unknown and Differs messages, since neither can be
			// judged without a configured provider.
			if (relationValueError.HasFlag(RelationValueError.ProviderUndefined))
			{
				sb.AppendLine(ErrorProviderUndefined);
				toolTipIconType = ToolTipIconType.Question;
			}
			else
			{
				if (relationValueError.HasFlag(RelationValueError.ProviderUnknown))
				{
					sb.AppendLine(String.Format(ErrorProviderUnknownFormatString, relationProviderIdentifier));
					toolTipIconType = ToolTipIconType.Asterisk;
				}

				if (relationValueError.HasFlag(RelationValueError.ProviderDiffers))
				{
					sb.AppendLine(String.IsNullOrWhiteSpace(errorProviderDiffers) ? ErrorProviderDiffers : errorProviderDiffers);
					toolTipIconType = toolTipIconType != ToolTipIconType.Asterisk ? ToolTipIconType.Question : toolTipIconType;
				}
			}

			if (relationValueError.HasFlag(RelationValueError.TitleOfRelationObjectIsEmpty))
			{
				sb.AppendLine(String.IsNullOrWhiteSpace(errorTitleOfRelationObjectIsEmpty) ? TitleOfRelationObjectIsEmpty : errorTitleOfRelationObjectIsEmpty);
				toolTipIconType = toolTipIconType != ToolTipIconType.Asterisk ? ToolTipIconType.Question : toolTipIconType;
			}

			// jak tooltip tak i nápověda o sloupci
			e.Info = (sb.Length > 0) ? new ToolTipControlInfo(elementIdentifier, sb.ToString(), toolTipIconType) : null;
		}

		static bool SetToolTip<T>(string elementIdentifier, ToolTipControllerGetActiveObjectInfoEventArgs e, Func<T> provideDataItem, Func<T, RelationValueError> getColumnValueError, string relationProviderIdentifier, string fieldName, string userObjectRelationTitleColumnName, string errorRelationDoesNotExist, string errorProviderDiffers, string errorInactiveItem, string errorTitleOfRelationObjectIsEmpty)
		{
			bool result = true;
			// False means this column is not the configured title column, letting the caller try
			// the next pair.
			if (StringComparer.InvariantCultureIgnoreCase.Compare(fieldName, userObjectRelationTitleColumnName) == 0)
			{
				// A missing row item still returns false, so the caller keeps looking and may
				// clear the tooltip.
				if (provideDataItem.Invoke() == null)
				{
					return false;
				}

				var relationValueError = getColumnValueError.Invoke(provideDataItem.Invoke());
				SetToolTip(elementIdentifier, e, relationValueError, relationProviderIdentifier, errorRelationDoesNotExist, errorProviderDiffers, errorInactiveItem, errorTitleOfRelationObjectIsEmpty);
			}
			else
			{
				result = false;
			}
			return result;
		}

		static bool SetToolTip(string elementIdentifier, ToolTipControllerGetActiveObjectInfoEventArgs e, int rowHandle, GridColumn column, Func<int, GridColumn, RelationValueError> getColumnValueError, string relationProviderIdentifier, string fieldName, string userObjectRelationTitleColumnName, string errorRelationDoesNotExist, string errorProviderDiffers, string errorInactiveItem, string errorTitleOfRelationObjectIsEmpty = null)
		{
			bool result = true;
			// Int32.MinValue is taken as an invalid row handle; such cells and a null column yield
			// no tooltip.
			if (rowHandle != Int32.MinValue && column != null && StringComparer.InvariantCultureIgnoreCase.Compare(fieldName, userObjectRelationTitleColumnName) == 0)
			{
				var relationValueError = getColumnValueError.Invoke(rowHandle, column);
				SetToolTip(elementIdentifier, e, relationValueError, relationProviderIdentifier, errorRelationDoesNotExist, errorProviderDiffers, errorInactiveItem, errorTitleOfRelationObjectIsEmpty);
			}
			else
			{
				result = false;
			}
			return result;
		}

		/// <summary>
		/// <para>Parametr 'relationErrorGetters' je předáván pro každý sloupec s vazbou na objekt jiného typu - jedná se o řízení sloupce ve stylu tabulkového procesoru, tak aby bylo i možno editovat několik sloupců obsahujících nemalé a odlišně přemosťující relace.</para>
		///  - first item v tuple jsou předávané redukované názvy sloupců s definicí vazby (mely by obsahovat název sloupce s položkou v databázi redukovatelným konfiguračním povelem => 'UserObjectRelationTitle')
		///  - second item v tuple jsou metody pro získání informací o chybách jak na řádku tak i konkrétního sloupce z parametru 'relationErrorGetters'</para>
		/// </summary>
		public static void SetCellToolTipInfo<T>(
			GridView gridView, Func<object, T> getItemFromRow, GridHitInfo hitInfo, ToolTipControllerGetActiveObjectInfoEventArgs e,
			string errorRelationDoesNotExist, string errorProviderDiffers, string errorInactiveItem,
			string errorTitleOfRelationObjectIsEmpty,
			IList<Tuple<string, Func<T, RelationValueError>>> relationErrorGetters)
		{
			SetCellToolTipInfo<T>(gridView, getItemFromRow, hitInfo, e, errorRelationDoesNotExist, errorProviderDiffers, errorInactiveItem, relationErrorGetters, errorTitleOfRelationObjectIsEmpty);
		}

		public static void SetCellToolTipInfo<T>(
			GridView gridView, Func<object, T> getItemFromRow, GridHitInfo hitInfo, ToolTipControllerGetActiveObjectInfoEventArgs e,
			string errorRelationDoesNotExist, string errorProviderDiffers, string errorInactiveItem,
			IList<Tuple<string, Func<T, RelationValueError>>> relationErrorGetters,
			string errorTitleOfRelationObjectIsEmpty = null)
		{
			if (hitInfo.Column.Tag is FieldConfigEwSysObjectRelation fieldConfigEwSysObjectRelation)
			{
				foreach (var relationErrorGetterPair in relationErrorGetters)
				{
					// The element identifier is the row handle and the column handle concatenated,
					// so each cell gets its own tooltip object.
					if (SetToolTip(hitInfo.RowHandle.ToString() + hitInfo.Column.ColumnHandle.ToString(), e,
						() => getItemFromRow(gridView.GetRow(hitInfo.RowHandle)),
						relationErrorGetterPair.Item2,
						fieldConfigEwSysObjectRelation.RelationProviderIdentifier,
						hitInfo.Column.FieldName, relationErrorGetterPair.Item1,
						errorRelationDoesNotExist, errorProviderDiffers, errorInactiveItem, errorTitleOfRelationObjectIsEmpty))
					{
						// The first pair whose column name matches the hovered column sets the
						// tooltip and ends the search.
						return;
					}
				}

				// A relation column with no matching pair clears the tooltip; columns without
				// relation config leave e.Info untouched.
				e.Info = null;
				return;
			}
		}

		/// <summary>
		/// <para>Parametr 'relationErrorGetters' je předáván pro každý sloupec s vazbou na objekt jiného typu - jedná se o řízení sloupce ve stylu tabulkového procesoru, tak aby bylo i možno editovat několik sloupců obsahujících nemalé a odlišně přemosťující relace.</para>
		///  - first item v tuple jsou předávané redukované názvy sloupců s definicí vazby (mely by obsahovat název sloupce s položkou v databázi redukovatelným konfiguračním povelem => 'UserObjectRelationTitle')
		///  - second item v tuple jsou metody pro získání informací o chybách jak na řádku tak i konkrétního sloupce z parametru 'relationErrorGetters'</para>
		/// </summary>
		public static void SetCellToolTipInfo(
			GridView gridView, GridHitInfo hitInfo, ToolTipControllerGetActiveObjectInfoEventArgs e,
			string errorRelationDoesNotExist, string errorProviderDiffers, string errorInactiveItem,
			IList<Tuple<string, Func<int, GridColumn, RelationValueError>>> relationErrorGetters,
			string errorTitleOfRelationObjectIsEmpty = null)
		{
			if (hitInfo.Column.Tag is FieldConfigEwSysObjectRelation fieldConfigEwSysObjectRelation)
			{
				// Rows the view cannot return, such as new-item or group rows, fall straight
				// through to clearing the tooltip.
				if (gridView.GetRow(hitInfo.RowHandle) != null)
				{
					foreach (var relationErrorGetterPair in relationErrorGetters)
					{
						if (SetToolTip(hitInfo.RowHandle.ToString() + hitInfo.Column.ColumnHandle.ToString(), e,
							hitInfo.RowHandle, hitInfo.Column, 
							relationErrorGetterPair.Item2,
							fieldConfigEwSysObjectRelation.RelationProviderIdentifier,
							hitInfo.Column.FieldName, relationErrorGetterPair.Item1,
							errorRelationDoesNotExist, errorProviderDiffers, errorInactiveItem, errorTitleOfRelationObjectIsEmpty))
						{
							return;
						}
					}
				}

				e.Info = null;
				return;
			}
		}
		#endregion

		#region Mark-Up -> Kursor

		public static void SetCellCursor<T>(object sender, MouseEventArgs e, Func<object, T> getItemFromRow, IList<Tuple<string, Func<T, RelationValueError>>> userObjectRelationTitleColumnNamesAndUserObjectRelationColumnValueErrorGetters)
		{
			GridView gv = (GridView)sender;
			GridHitInfo hitInfo = gv.CalcHitInfo(e.Location);
			// Outside data cells the cursor is left as it was, not reset.
			if (hitInfo.HitTest != GridHitTest.RowCell)
			{
				return;
			}

			bool valueDoesNotExist = false;
			// ok lze řádku pracovat s záznamem, je možno implementovat editaci vztahu
			if (hitInfo.Column.Tag is FieldConfigEwSysObjectRelation)
			{
				Func<Func<T, RelationValueError>, bool> valueToCompare = (valToCo) =>
				{
					var item = getItemFromRow(gv.GetRow(hitInfo.RowHandle));
					if (item != null && valToCo(item) != RelationValueError.None)
					{
						return true;
					}
					return false;
				};

				foreach (var titleName in userObjectRelationTitleColumnNamesAndUserObjectRelationColumnValueErrorGetters)
				{
					// Every matching pair is evaluated and the last match decides the cursor.
					if (StringComparer.InvariantCultureIgnoreCase.Compare(hitInfo.Column.FieldName, titleName.Item1) == 0)
					{
						valueDoesNotExist = valueToCompare(titleName.Item2);
					}
				}
			}
			((Control)gv.GridControl).Cursor = valueDoesNotExist ? Cursors.Hand : Cursors.Default;
		}

		public static void SetCellCursor(object sender, MouseEventArgs e, IList<Tuple<string, Func<int, GridColumn, RelationValueError>>> userObjectRelationTitleColumnNamesAndUserObjectRelationColumnValueErrorGetters)
		{
			GridView gv = (GridView)sender;
			GridHitInfo hitInfo = gv.CalcHitInfo(e.Location);
			if (hitInfo.HitTest != GridHitTest.RowCell)
			{
				return;
			}

			bool valueDoesNotExist = false;
			// ok lze řádku pracovat s záznamem, je možno implementovat editaci vztahu
			if (hitInfo.Column.Tag is FieldConfigEwSysObjectRelation)
			{
				var rowHandle = hitInfo.RowHandle;

				Func<GridColumn, Func<int, GridColumn, RelationValueError>, bool> valueToCompare = (col, valToCo) =>
				{
					if (valToCo(rowHandle, col) != RelationValueError.None)
					{
						return true;
					}
					return false;
				};

				foreach (var titleName in userObjectRelationTitleColumnNamesAndUserObjectRelationColumnValueErrorGetters)
				{
					if (StringComparer.InvariantCultureIgnoreCase.Compare(hitInfo.Column.FieldName, titleName.Item1) == 0)
					{
						valueDoesNotExist = valueToCompare(hitInfo.Column, titleName.Item2);
					}
				}
			}
			((Control)gv.GridControl).Cursor = valueDoesNotExist ? Cursors.Hand : Cursors.Default;
		} 
		#endregion

		public static RelationValueError GetRelationValueError(object value)
		{
			// A value that is not a defined enum member, such as a flag combination like 3, gives
			// None; a non-integer value makes the cast throw.
			var intValue = (int?)DataUtils.DbNullToNull(value);
			return intValue.HasValue && Enum.IsDefined(typeof(RelationValueError), intValue.Value) ? (RelationValueError)intValue.Value : RelationValueError.None;

		}
	}
}
