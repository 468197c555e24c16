/*
 * Models an XML document of test-case graphs and the widget canvases drawn for them. TestCaseList
 * is the root and holds one graphs element. Under it, testcasegraph and widgetcanvas elements
 * repeat without wrappers. Each canvas holds a viewport, widgets, edges, actors, parameters, a
 * posture manifest and options. A widget may embed its own canvas, so canvases nest.
 */
using System.Collections.Generic;
using System.Xml.Serialization;

namespace Swing {
    public class TestCaseList {
        [XmlElement("graphs")]
        public TestCaseListGraphs Graphs { get; set; }

        /// <summary>
        /// Returns only "TestCaseList", whatever the content.
        /// </summary>
        public override string ToString() {
            return GetType().Name;
        }
    }

    public class TestCaseListGraphs {
        [XmlElement("testcasegraph")]
        public List<TestCaseGraph> TestCaseGraph { get; set; } = new List<TestCaseGraph>();

        [XmlElement("widgetcanvas")]
        public List<WidgetCanvas> WidgetCanvas { get; set; } = new List<WidgetCanvas>();
    }

    public class Viewport {
        [XmlElement("track")]
        public ViewportTrack Track { get; set; }

        [XmlElement("zoom")]
        public ViewportZoom Zoom { get; set; }

        public override string ToString() {
            // Track (10, 20) with zoom 1.5 gives "Viewport: Track=(10,20) Zoom=1.5". Decimals are
            // formatted with the current culture, and a missing part prints as empty.
            return $"Viewport: {Track} {Zoom}";
        }
    }

    /// <summary>
    /// Serves as both a viewport's pan position and a widget's location, as a pair of decimals.
    /// </summary>
    public class ViewportTrack {
        [XmlAttribute("x")]
        public decimal X { get; set; }

        [XmlAttribute("y")]
        public decimal Y { get; set; }

        public override string ToString() {
            return $"Track=({X},{Y})";
        }
    }

    public class ViewportZoom {
        [XmlAttribute("f")]
        public decimal F { get; set; }

        public override string ToString() {
            return $"Zoom={F}";
        }
    }

    public class Widget {

        public override string ToString() {
            return "Widget " + Text;
        }

        [XmlElement("location")]
        public ViewportTrack Location { get; set; }

        [XmlElement("size")]
        public WidgetSize Size { get; set; }

        [XmlElement("data")]
        public WidgetData Data { get; set; }

        [XmlAttribute("type")]
        public string Type { get; set; }

        [XmlAttribute("id")]
        public string Id { get; set; }

        /// <summary>
        /// Version and fillcolor are parsed as numbers. Version takes only 0 to 255, and
        /// non-numeric text fails deserialization.
        /// </summary>
        [XmlAttribute("version")]
        public byte Version { get; set; }

        [XmlElement("text")]
        public string Text { get; set; }

        /// <summary>
        /// A widget may carry a nested canvas, which is how canvases form a tree.
        /// </summary>
        [XmlElement("widgetcanvas")]
        public WidgetCanvas Widgetcanvas { get; set; }

        /// <summary>
        /// Case elements repeat directly under the widget with no wrapper.
        /// </summary>
        [XmlElement("case")]
        public List<WidgetCase> Case { get; set; } = new List<WidgetCase>();

        [XmlAttribute("fakeloop")]
        public string Fakeloop { get; set; }

        [XmlAttribute("edge")]
        public string Edge { get; set; }

        [XmlAttribute("statetype")]
        public string Statetype { get; set; }

        [XmlAttribute("fillcolor")]
        public int Fillcolor { get; set; }

        [XmlAttribute("showadvancedoptions")]
        public string ShowAdvancedOptions { get; set; }
    }

    public class WidgetCanvas {
        public override string ToString() {
            return $"Widget Canvas {Actor}";
        }

        /// <summary>
        /// Viewport and PostureManifest start non-null, so a canvas missing those elements still
        /// has empty objects. The five lists start empty.
        /// </summary>
        [XmlElement("viewport")]
        public Viewport Viewport { get; set; } = new Viewport();

        [XmlElement("widget")]
        public List<Widget> Widget { get; set; } = new List<Widget>();

        [XmlElement("edge")]
        public List<WidgetCanvasEdge> Edge { get; set; } = new List<WidgetCanvasEdge>();

        [XmlElement("Actor")]
        public List<SwingActor> Actor { get; set; } = new List<SwingActor>();

        [XmlElement("Parameter")]
        public List<SwingParameter> Parameter { get; set; } = new List<SwingParameter>();

        [XmlElement("PostureManifest")]
        public SwingPostureManifest PostureManifest { get; set; } = new SwingPostureManifest();

        [XmlElement("Option")]
        public List<WidgetCanvasOption> Option { get; set; } = new List<WidgetCanvasOption>();
    }

    /// <summary>
    /// Each option value, including Index and DebugEnabled, stays a string, so reading options
    /// cannot fail on number or bool parsing.
    /// </summary>
    public class WidgetCanvasOption {
        [XmlAttribute("Filter")]
        public string Filter { get; set; }

        [XmlAttribute("DebugEnabled")]
        public string DebugEnabled { get; set; }

        [XmlAttribute("Actor")]
        public string Actor { get; set; }

        [XmlAttribute("Index")]
        public string Index { get; set; }

        [XmlAttribute("Color")]
        public string Color { get; set; }

        public override string ToString() {
            return $"Options: {Actor} {Color} {Filter}";
        }
    }

    public class WidgetCase {
        [XmlAttribute("value")]
        public string Value { get; set; }

        /// <summary>
        /// Returns the raw value attribute, or null when it is absent.
        /// </summary>
        public override string ToString() {
            return Value;
        }
    }

    public class WidgetData {
        [XmlAttribute("ref")]
        public string Ref { get; set; }

        public override string ToString() {
            return Ref;
        }
    }

}
