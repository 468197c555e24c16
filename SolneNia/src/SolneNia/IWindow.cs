/*
 * Declares what the rest of the program may ask of a window: prompts and confirmations, running
 * actions through the window, file and folder pickers, and many tool and editor dialogs. Some
 * calls return their result directly or as a Task. Others return void and hand results back
 * through a callback, an Action or a caller-supplied TaskCompletionSource.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using EA.Draneto.Network;
using SolneNia.Core;
using SolneNia.Data;
using SolneNia.Data.FileDb.Models;
using SolneNia.Data.IO.BuyBuild;
using SolneNia.Shared.ViewModels.Core;
using SolneNia.UI;
using SolneNia.UI.Cheats.Batch;
using SolneNia.TuningEditor.Models;
using SolneNia.TuningEditor.Models.Document.Elements;
using SolneNia.ViewModels;
using SolneNia.ViewModels.Warehouse;
using SolneNia.Blender;

namespace SolneNia
{
	public interface IWindow
	{
		IKeyboard Keyboard { get; set; }

		/// <summary>
		/// Nullable, so there are three states, and null is a separate value from true and false.
		/// </summary>
		bool? DialogResult { get; set; }
		ViewModelBase ViewModel { get; }

		Task<string> Prompt(string caption, string default_value = null);

		/// <summary>
		/// Alert, Confirm and ConfirmAsync share one parameter shape, and an omitted popupType
		/// arrives as null.
		/// </summary>
		bool Alert( string message, string caption = null, PopupType? popupType = null );

		void ShowInfo(string message, string caption = null, string message_header = null);
		
		bool Confirm(string message, string caption = null, PopupType? popupType = null);

		Task<bool> ConfirmAsync(string message, string caption = null, PopupType? popupType = null);

		/// <summary>
		/// Both Invoke and BeginInvoke take an Action with no result, so any value must be captured
		/// by the closure.
		/// </summary>
		void Invoke(Action action);
		void BeginInvoke(Action action);
		Task BeginLoading(string caption, Action action);
		void Close();
		void Minimize();
		/// <summary>
		/// One FilePickerOptions type and one IFilePickerResult type serve saving, opening and
		/// folder selection.
		/// </summary>
		IFilePickerResult GetSaveFilepath(FilePickerOptions options);
		IFilePickerResult GetOpenFilepath(FilePickerOptions options);
		IFilePickerResult GetFolderPath(FilePickerOptions options);

		ITransformDialog ShowTransformDialog();
		void ShowClipExtractorDialog(IEnumerable<AnimationItem> items, Func<AnimationItem, Task> p);
		INewAnimationDialog ShowNewAnimationDialog(SolneNia.ViewModels.Animation.AnimationPackCustomContent ac);

		/// <summary>
		/// The method returns void, so its bool outcome reaches the caller only through the
		/// TaskCompletionSource passed in.
		/// </summary>
		void ShowCustomizeCloneDialog(CloneObjectOptions opts, TaskCompletionSource<bool> tcs);
		/// <summary>
		/// Here and in the next two methods, the operation is passed in as an Action instead of
		/// being signalled by a return value.
		/// </summary>
		void DuplicateResourceDialog( WarehouseAddResourceViewModel addResourceViewModel, Action duplicateResourceAction );
		void AddResourceDialog( WarehouseAddResourceViewModel addResourceViewModel, Action addResourceAction );
		void ConfirmDeleteResources( IEnumerable<WarehouseResourceViewModelBase> selectedResources, Action deleteSelectedResources );

		Task ShowSettings();
		void ShowBatchFixRunner( BatchResourceEditor bre , string mods);
		void ShowException(Exception ex);

		/// <summary>
		/// The key is nullable, so null is a valid argument.
		/// </summary>
		string LocalizeGameText(uint? key);

		bool LoadProject(string full_path);

		void Shutdown();

		void ShowCatalogPicker(AssetPickerViewModel avm, Func<IEnumerable<ICatalogItem>, Task<bool>> completion);

		void ShowMyCC(IResourceProvider files, string mods);
		void ShowCruiser();
		void OpenWebpage(string url);
		void ShowMergePackageDialog();
		void ShowUnmergePackageDialog();
		void ShowExtractTuningDialog(IEnumerable<TuningMetadata> xd);
		void ShowHashGeneratorDialog();
		
		void ShowAboutDialog();
		void ShowEventLog();
		void ShowStringTableLookup();
		/// <summary>
		/// Only a success callback is in the signature, so no failure path is exposed to the
		/// caller.
		/// </summary>
		void GetPackID(Action<PackID> success_callback);
		void ShowScreenshotManager();
		void ShowColorPalette();
		void ShowTrayManager();

		Task<bool> PickTuningInstance(IEditorPickerViewModel dlg_model);
		Task<string> GetNewTuningName(string name);
		Task AddTuningDialog( NewTuningDocumentViewModel vm );
		Task<bool> PickTuningImage( ImagePickerViewModel dlg_model );

		void SetClipboard(string v);

		string GetClipboard();

		void ShowBlenderInfo(string message, string caption, BlenderUtilities blenderUtilities);

		void ShowCheatConsole();
	}
}
