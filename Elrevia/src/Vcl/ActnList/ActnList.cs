/*
 * Declares the action types, four delegate types for action registration hooks, and a Unit class
 * holding one static hook field of each type. The static constructor sets every hook to null, then
 * runs the class constructors of thirteen other Unit classes in a fixed order, and only then calls
 * Initialize. Because the hooks are readonly, nothing outside that constructor can assign them, so
 * callers must expect null.
 */
using Elrevia.Delphi;
namespace Elrevia.Vcl.ActnList
{
	using System.Drawing;
	using System.Windows.Forms;
	using System;
	using Elrevia.Vcl.Contnrs;
	using Elrevia.Vcl.Variants;
	using Elrevia.Vcl.Classes;
	using Elrevia.Vcl.SysUtils;
	using Elrevia.Vcl.Windows;
	using Elrevia.Vcl.Messages;
	using Elrevia.Vcl.ImgList;
	using Elrevia.Vcl.Forms;
	using Elrevia.Vcl.Menus;
	using Elrevia.Vcl.Graphics;
	using Elrevia.Vcl.Controls;
	using Elrevia.Vcl.Consts;

	public class TAction
	{
	}

	public class TBasicActionLink
	{
	}

	public delegate Elrevia.Vcl.ActnList.TBasicActionLink RegisterActionsHandler(Elrevia.Vcl.ActnList.TAction Action);

	public delegate void UnRegisterActionsHandler(Elrevia.Delphi.System.TMetaClass [] AActionClass);

	public delegate void EnumRegisteredActionsHandler(Elrevia.Vcl.Classes.TGetStrProc Proc);

	/// <summary>
	/// Given an owner component and an action class, a handler of this type returns the created
	/// TAction.
	/// </summary>
	public delegate Elrevia.Vcl.ActnList.TAction CreateActionHandler(Elrevia.Vcl.Classes.TComponent AOwner, Elrevia.Delphi.System.TMetaClass AActionClass);

	public class Unit
	{
		/// <summary>
		/// Readonly static, so only the initializer or the static constructor below can set this
		/// value.
		/// </summary>
		public static readonly RegisterActionsHandler RegisterActionsProc = default(RegisterActionsHandler);
		public static readonly UnRegisterActionsHandler UnRegisterActionsProc = default(UnRegisterActionsHandler);
		public static readonly EnumRegisteredActionsHandler EnumRegisteredActionsProc = default(EnumRegisteredActionsHandler);
		public static readonly CreateActionHandler CreateActionProc = default(CreateActionHandler);
		static Unit()
		{
			// Assigning null repeats the default value the initializer already gave; the order of
			// these four lines has no effect.
			RegisterActionsProc = null;
			UnRegisterActionsProc = null;
			EnumRegisteredActionsProc = null;
			CreateActionProc = null;
			// RunClassConstructor runs a type's static constructor at most once, so each listed
			// unit is set up before Initialize, and a unit that is already set up is not run
			// again.
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Elrevia.Delphi.System.Unit).TypeHandle);
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Elrevia.Vcl.Classes.Unit).TypeHandle);
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Elrevia.Vcl.Messages.Unit).TypeHandle);
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Elrevia.Vcl.ImgList.Unit).TypeHandle);
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Elrevia.Vcl.Contnrs.Unit).TypeHandle);
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Elrevia.Vcl.Variants.Unit).TypeHandle);
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Elrevia.Vcl.SysUtils.Unit).TypeHandle);
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Elrevia.Vcl.Windows.Unit).TypeHandle);
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Elrevia.Vcl.Forms.Unit).TypeHandle);
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Elrevia.Vcl.Menus.Unit).TypeHandle);
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Elrevia.Vcl.Graphics.Unit).TypeHandle);
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Elrevia.Vcl.Controls.Unit).TypeHandle);
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Elrevia.Vcl.Consts.Unit).TypeHandle);
			// Runs after every dependency; its body is empty, so repeated calls change nothing.
			Initialize();
		}
		public static void Initialize()
		{
		}
	}
}
