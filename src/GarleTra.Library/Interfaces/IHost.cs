using System;
using System.Windows.Forms;
using TD.SandBar;
using TD.SandDock;
using Microsoft.Win32;
using GarleTra.Interfaces;
using GarleTra.HEKPlus.HaloMapIO;

namespace GarleTra.Interfaces
{
	/// <summary>
	/// Services the host hands to each plugin through IPlugin.Initialize.
	/// </summary>
	public interface IHost
	{
		void ShowPluginOptions(IOptionsPanel op);
		string MapCheck{get;}
		IMapBrowserBase MapBrowser{get;}
		IMainForm MainForm{get;}
		ISettings LocalSettings{get;}
		RegistryKey AppRegKey{get;}
		string PluginDataFolder{get;}
	}
	public interface IMainForm
	{
		MenuBar MenuBar{get;}
		MenuBarItem ToolMenu{get;}
		event EventHandler ToolMenuShown;
		void Output(string text);
		ProgressBar ProgressBar{get;}
		void ActivateProgressBar();
		void DeactivateProgressBar();
	}
	public interface IMapBrowserBase
	{
		ListView.SelectedListViewItemCollection SelectedItems{get;}
		Map.Tag[] SelectedTags{get;}
		System.Collections.ArrayList Maps{get;}
		Map CurrentMap{get;set;}
		ContextMenuBarItem RClickContextMenu{get;}

		/// <summary>
		/// Both return tag IDs as uint, the same form as ListViewItemEx.TagID, rather than tag
		/// objects.
		/// </summary>
		uint[] AllTagIDsInFolder(Map map, string path);	
		uint[] AllTagIDsInGroup(Map map, uint tagClass);

		event EventHandler SelectionChange;
		event EventHandler MapChange;
		event IconEventHandler SelectionRightClicked;
		event IconEventHandler SelectionDoubleClicked;
	}
	public interface IOptionsPanel
	{
		void SaveSettings();
		bool Valid();
	}
	public interface IPlugin
	{
		void Initialize(IHost Host);
		//returns the plugin FULL name
		string Name{get;}
		//returns an array of the PluginWindow structures
		PluginWindow[] PluginWindows{get;}
		void Unload();
		/// <summary>
		/// Compared with the host version from ISettings.Version; Details supplies the message for
		/// a host that is too old.
		/// </summary>
		System.Version MinVersion{get;}
		//returns a detail message when the host hasn't met the minimum veriosn required
		string Details{get;}
		bool LoadOnStart{get;}
		//for about box, etc.
		System.Drawing.Icon Icon{get;}
		//returns null if no options panel, otherwise, returns a new instance of the panel.
		//use get do not store a local copy, because then it will not be saved by the host
		//panel must implement IOptionsPanel
		Control OptionsPanel{get;}
		/// <summary>
		/// Label for the panel from OptionsPanel, which only means something when that panel is not
		/// null.
		/// </summary>
		string OptionsPanelName{get;}
	}
	public interface ISettings
	{
		//used by the MainForm to change the toolbar and menubar appearances
		IToolBarRenderer SandBarRenderer{get;set;}
		TD.SandDock.Rendering.RendererBase SandDockRenderer{get;set;}
		DockingHints DockingHints{get;set;}
		DockingManager DockingManager{get;set;}
		//used by the plugins to get the version of the IHost
		System.Version Version{get;}
		bool UseMDI{get;set;}
		bool SetMDINextStart{get;set;}
		event EventHandler Update;
		//used by options panels to perform the updates in mainform
		void PerformUpdate();
	}
}
