using System;
using System.Collections.Generic;
using System.Threading;
using SolneNia.Shared;
using SolneNia.Shared.ViewModels.Core;
using SolneNia.ViewModels;
using Xunit;
using Item = SolneNia.Tests.ViewModels.CloneListFilterTests.Item;

namespace SolneNia.Tests.ViewModels
{
    /// <summary>
    /// The create features' catalog picker keeps one selection: each grouped pick expands to its
    /// group, and a multiple pick keeps what was picked before.
    /// </summary>
    public class AssetPickerTests
    {
        /// <summary>
        /// Runs what the picker hands to the window's dispatcher when the test asks, as the window
        /// does after the selection change. The picker's preview throttle keeps the context current
        /// at its making: a plain one, which the test does not wait on.
        /// </summary>
        private sealed class LaterWindow : TestWindow, IWindow
        {
            public LaterWindow() => SynchronizationContext.SetSynchronizationContext(new SynchronizationContext());
            private readonly Queue<Action> later = new();
            public new void BeginInvoke(Action action) => later.Enqueue(action);
            public void RunLater() { while (later.Count > 0) later.Dequeue()(); }
        }

        [Fact]
        public void ASecondGroupedPickStillExpandsItsGroup()
        {
            var window = new LaterWindow();
            Item a = new(false), b = new(false);
            var picker = new CASPickerViewModel(window, [a, b]) { SelectionMode = AssetPickerSelectionMode.Grouped };
            var selection = picker.SelectedItems;

            picker.SelectedItem = a;
            window.RunLater();
            picker.SelectedItem = b;
            window.RunLater();

            Assert.Same(selection, picker.SelectedItems);
            Assert.Equal(new ICatalogItem[] { b, a }, picker.SelectedItems);
        }

        [Fact]
        public void AMultiplePickKeepsTheItemsOfOtherGroups()
        {
            var window = new LaterWindow();
            Item a = new(false), b = new(false) { PrototypeId = 2 };
            var picker = new CASPickerViewModel(window, [a, b]) { SelectionMode = AssetPickerSelectionMode.Multiple };

            picker.SelectedItem = a;
            picker.SelectedItems.Add(b);
            window.RunLater();

            Assert.Equal(new ICatalogItem[] { a, b }, picker.SelectedItems);
        }
    }
}
