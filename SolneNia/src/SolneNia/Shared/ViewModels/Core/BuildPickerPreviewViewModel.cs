/*
 * When the picker's selection settles, clones the selected build/buy item into a new in-memory
 * package and builds a studio preview and a warehouse view model over that package. The Preview
 * and Warehouse setters dispose the old value before storing the new one, mark the model changed
 * and raise property notifications. Dispose clears both through those setters.
 */
using System;
using SolneNia.ViewModels;
using SolneNia.ViewModels.BuildBuy;
using SolneNia.ViewModels.Warehouse;

namespace SolneNia.Shared.ViewModels.Core {
	/// <summary>
	/// A view model for selecting asset and showing preview
	/// </summary>
	public class BuildPickerPreviewViewModel: BuildAssetPickerViewModel, IAssetPreviewViewModel {
		/// <summary>
		/// Create a new instance of <see cref="BuildPickerPreviewViewModel"/>
		/// </summary>
		public BuildPickerPreviewViewModel(IWindow window, ICatalogItem[] items) : base(window, items) {
		}
		#region IAssetPreviewViewModel implementation

		/// <summary>
		/// Forwards the explicit interface member to the public Preview property.
		/// </summary>
		IStudioView IAssetPreviewViewModel.Preview => Preview;

		private IStudioView preview;
		private WarehousePackageViewModel warehouse;

		/// <inheritdoc/>
		protected override void OnThrottledChange() {
			var item0 = this.SelectedItem;
			if (item0 == null) {
				this.Preview = null;
				return;
			}
			IStudioView newPreview = null;
			// The selected item must derive from BuyBuildPrototypeBase, or this cast throws
			// InvalidCastException.
			var item = (BuyBuildPrototypeBase)item0;
			var package = new SolneNia.Data.IO.Package.DBPFPackage(null);
			// Copies the item into the fresh package with the Override renumbering mode, so the
			// preview and the warehouse both read this copy.
			item.Clone(package, "", new BuyBuildCloneOptions() { Mode = CloneRenumberOption.Override });
			newPreview = StudioContentViewModelFactory.Instance.CreateStudioView(this.Window, AppModel.Instance.GlobalFiles, package);
			this.Preview = newPreview;
			this.Warehouse = new WarehousePackageViewModel(this.Window, package);
		}

		/// <inheritdoc/>
		public IStudioView Preview {
			get { return preview; }
			set {
				// Assigning the same instance returns early, so a preview still in use is not
				// disposed.
				if (preview == value) return;
				if (preview is IDisposable disposablePreview)
					disposablePreview.Dispose();
				preview = value;
				this.IsChanged = true;
				// Report changes for both interfaces
				OnPropertyChanged("SolneNia.Shared.ViewModels.Core.IAssetPreviewViewModel.Preview");
				OnPropertyChanged(nameof(Preview));
			}
		}

		/// <inheritdoc/>
		public WarehousePackageViewModel Warehouse {
			get { return warehouse; }
			set {
				if (warehouse == value) return;
				warehouse?.Dispose();
				warehouse = value;
				this.IsChanged = true;
				OnPropertyChanged(nameof(Warehouse));
			}
		}
		#endregion

		/// <summary>
		/// Release resources held by this instance
		/// </summary>
		public override void Dispose() {
			// Assigning null runs the setters, which dispose the current preview and warehouse.
			this.Preview = null;
			this.Warehouse = null;
		}
	}
}
