using Xunit;

namespace SolneNia.Tests.UI
{
    public class FilePickerOptionsTests
    {
        [Fact]
        public void PickersOfferTheirFileTypes()
        {
            Assert.Equal("PNG (*.png)|*.png|DDS (*.dds)|*.dds", FilePickerOptions.TextureFilePicker().Filter);
            // A batch export goes to a folder of files of any type, beside a package.
            var export = FilePickerOptions.BatchExport();
            export.Extensions = new List<FilePickerOptions.Ext> { FilePickerOptions.Ext.BatchExport, FilePickerOptions.Ext.Package };
            Assert.Equal("BatchExport (*.*)|*.*|Package (*.package)|*.package", export.Filter);
            Assert.Equal("", FilePickerOptions.Folder().Filter);
            Assert.True(FilePickerOptions.Batch().Multiselect);
        }
    }
}
