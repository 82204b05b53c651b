/*
 * Keeps a string list in which each added text also stores, as that item's object, the shortcut
 * parsed from the text, and the indexer reads that object back. A nested class object makes new
 * instances and links to the string list's class object, and static constructors make sure related
 * types are initialized first.
 */
using System;
using System.Runtime.CompilerServices;
using Elrevia.Vcl.Menus;
using Elrevia;
using Elrevia.Vcl;
using Elrevia.Vcl.Classes;

namespace Elrevia.Vcl.ActnList
{
	public class TShortCutList: TStringList
	{
		[System.Runtime.InteropServices.ComVisibleAttribute(false)]
		[CLSCompliant(false)]
		public class mn: Elrevia.Vcl.Classes.TStringList.jj
		{
			/// <summary>
			/// Shared instance, assigned by the static constructor below.
			/// </summary>
			public static TShortCutList.mn ajj;

			public mn() : base()
			{
				this.FInstanceTypeHandle = typeof(TShortCutList).TypeHandle;
				this.FClassParent = Elrevia.Vcl.Classes.TStringList.jj.agg;
			}

			public override object __n44d8890f883820620ec58307()
			{
				return new TShortCutList();
			}

			static mn()
			{
				TShortCutList.mn.ajj = new TShortCutList.mn();
				// Runs the outer class's static initialization once the shared instance exists.
				RuntimeHelpers.RunClassConstructor(typeof(TShortCutList).TypeHandle);
			}
		}


		[System.Runtime.CompilerServices.IndexerNameAttribute("ShortCuts")]
		[System.ComponentModel.BrowsableAttribute(false)]
		public Elrevia.Vcl.Classes.TShortCut this[int Index]
		{
			get
			{
				return GetShortCuts(Index);
			}
		}

		public Elrevia.Vcl.Classes.TShortCut GetShortCuts(int Index)
		{
			// The cast expects the item's object to hold a TShortCut, as Add stores.
			return (Elrevia.Vcl.Classes.TShortCut)this.get_Objects(Index);
		}

		static TShortCutList()
		{
			RuntimeHelpers.RunClassConstructor(typeof(Unit).TypeHandle);
		}

		public TShortCutList()
		{
		}

		public override System.Int32 Add([System.Runtime.InteropServices.InAttribute()] System.String S)
		{
			int index = base.Add(S);
			// Uses the index returned by base.Add, so the parsed shortcut is paired with its own
			// text.
			this.set_Objects(index, Elrevia.Vcl.Menus.Unit.TextToShortCut(S));
			return index;
		}

	}
}
