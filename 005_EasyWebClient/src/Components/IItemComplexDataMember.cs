/*
 * Defines controls that save and load their state in item complex data under a language context
 * and report changes through MemberDataChanged.
 */
using System.Windows.Forms;
using EasyWeb.Interfaces;

namespace EasyWeb.Client.Components
{
	public delegate void MemberDataChangedHandler(Control aSender);

	public interface IItemComplexDataMember
	{
		void SetLangContext(string aLangContext);
		bool ComplexDataRecurseControls { get; }
		void SaveToComplexData(ItemComplexData complexData);
		void LoadFromComplexData(ItemComplexData complexData);
		event MemberDataChangedHandler MemberDataChanged;
	}
}
