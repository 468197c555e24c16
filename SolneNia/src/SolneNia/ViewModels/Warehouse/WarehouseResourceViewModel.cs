  /*
   * Represents one resource entry of a package for the warehouse views. The key, size and entry
   * pointer come from the IDBPFResourcePointer, while the package, window and import and export
   * commands are borrowed from the owning WarehousePackageViewModel. LocalTuningInstances lists
   * every tuning resource of that parent as an instance followed by an XML comment with its name.
   */
  using System;
  using System.Linq;
  using System.Text;
  using System.Windows.Input;
  using SolneNia.Data.IO.Core;
  using SolneNia.Data.IO.Package;
  
  // ReSharper disable UnusedVariable
  // ReSharper disable UnusedParameter.Local
  
  namespace SolneNia.ViewModels.Warehouse;
  
  public class WarehouseResourceViewModel : WarehouseResourceViewModelBase {
      private readonly WarehousePackageViewModel parent;
  
      public WarehouseResourceViewModel (IDBPFResourcePointer pointer, WarehousePackageViewModel parent) {
          PackageEntry = pointer;
          this.parent  = parent;
  
          // For the resource types in this set, data that implements IContributeResourceNames is
          // asked to load its names as the entry is built.
          if (ResourceNameContributorResourceTypes.Contains(pointer.Type)) {
              (Data as IContributeResourceNames)?.LoadNames();
          }
      }
  
      public override IWindow Window => parent.Window;
  
      /// <summary>
      /// Type and group become 8 hex digits and the instance becomes 16, joined by dashes, so type
      /// 0x1A gives "0000001A-" at the start.
      /// </summary>
      public string PreviewText => $"{Key.Type:X8}-{Key.Group:X8}-{Key.Instance:X16}";
  
      public ICommand ImportResourceCommand => parent.ImportResourceCommand;
  
      public ICommand ExportResourceCommand => parent.ExportResourceCommand;
  
      public string LocalTuningInstances {
          get {
              var tuning = parent.Resources.Where(x => x.IsTuning).ToArray();
              var sb     = new StringBuilder();
  
              foreach (var resource in tuning.OrderBy(x => x.DisplayName)) {
                  // Each line holds the instance in its default text form, then the display name
                  // inside <!-- -->, and ends with CRLF. Lines are sorted by display name.
                  sb.AppendFormat("{0}<!--{1}-->\r\n", resource.Key.Instance, resource.DisplayName);
              }
  
              return sb.ToString();
          }
      }
  
      public override IResourceKey Key => PackageEntry;
  
      public override IDBPFPackage Package => parent.Package;
  
      public IDBPFResourcePointer PackageEntry { get; }
  
      /// <summary>
      /// Reports the decompressed size, not the stored size.
      /// </summary>
      public override uint Filesize => PackageEntry.SizeDecompressed;
  }
