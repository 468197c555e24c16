/*
 * Classes that XmlSerializer maps onto a swing scene document: XML attributes become scalar
 * properties and child elements become nested objects or lists. SwingPrivate gathers the camera,
 * focus, state-machine, scene, widget, test-case and lighting sections, and each SceneSetUp holds
 * models, global parameters, actor instances and virtual actors. Several classes extend Sims4ASM
 * types and add only the attributes this format carries. Behaviour is limited to ToString, which
 * mostly returns a name or id through the null-forgiving operator, so an absent attribute makes it
 * return null.
 */
using System;
using System.Collections.Generic;
using System.Xml.Serialization;

namespace Swing
{
	/// <summary>
	/// One entry of the repeated ActorInstanceFocus element. HorizValue is an sbyte, so attribute
	/// text outside -128 to 127 makes deserialization fail, while VertValue is a byte and takes 0
	/// to 255.
	/// </summary>
	public class ActorInstanceFocus
	{
		[XmlAttribute("ActorInstance")]
		public string? ActorInstance { get; set; }
		[XmlAttribute("CarryEnabled")]
		public bool CarryEnabled { get; set; }
		[XmlAttribute("HorizValue")]
		public sbyte HorizValue { get; set; }
		[XmlAttribute("VertValue")]
		public byte VertValue { get; set; }
		[XmlAttribute("FocusPostureType")]
		public string? FocusPostureType { get; set; }
		[XmlAttribute("CarryLeftAnim")]
		public string? CarryLeftAnim { get; set; }
		[XmlAttribute("CarryRightAnim")]
		public string? CarryRightAnim { get; set; }
		[XmlAttribute("CarryLeftEnabled")]
		public bool CarryLeftEnabled { get; set; }
		[XmlAttribute("CarryRightEnabled")]
		public bool CarryRightEnabled { get; set; }
		[XmlAttribute("CarryRightActorInstance")]
		public string? CarryRightActorInstance { get; set; }

		public override string ToString()
		{
			return ActorInstance!;
		}
	}

	/// <summary>
	/// Eye and target points both reuse EyePosition, so each is read from posx, posy and posz
	/// attributes; ToString leaves a blank where either element is absent.
	/// </summary>
	public class CameraData
	{
		[XmlElement("EyePos")]
		public EyePosition? EyePos { get; set; }
		[XmlElement("TargetPos")]
		public EyePosition? TargetPos { get; set; }

		public override string ToString()
		{
			return $"Camera: {EyePos}, {TargetPos}";
		}
	}

	/// <summary>
	/// Config and message are read as child element text and target as a nested element; every
	/// other member comes from an attribute of the same element, matched by its exact name.
	/// </summary>
	public class DecisionMaker
	{
		[XmlElement("config")]
		public string? Config { get; set; }
		[XmlElement("message")]
		public string? Message { get; set; }
		[XmlElement("target")]
		public DecisionmakerTarget? Target { get; set; }

		[XmlAttribute("type")]
		public string? Type { get; set; }
		[XmlAttribute("id")]
		public string? Id { get; set; }
		[XmlAttribute("actorinstance")]
		public string? Actorinstance { get; set; }
		[XmlAttribute("state")]
		public string? State { get; set; }
		[XmlAttribute("interrputiblity")]
		public string? Interrputiblity { get; set; }
		[XmlAttribute("scenename")]
		public string? SceneName { get; set; }
	}

	public class DecisionmakerTarget
	{
		[XmlAttribute("id")]
		public string? Id { get; set; }

		public override string ToString()
		{
			return Id!;
		}
	}

	/// <summary>
	/// Adds Yaw and Pitch attributes to the colour and intensity read by Light.
	/// </summary>
	public class DirectonalLight : Light
	{
		[XmlAttribute("Yaw")]
		public decimal Yaw { get; set; }
		[XmlAttribute("Pitch")]
		public decimal Pitch { get; set; }
	}

	/// <summary>
	/// ToString prints the three coordinates, e.g. posx 1.5, posy 0 and posz -2 give [1.5,0,-2].
	/// </summary>
	public class EyePosition
	{
		[XmlAttribute("posx")]
		public decimal PosX { get; set; }
		[XmlAttribute("posy")]
		public decimal PosY { get; set; }
		[XmlAttribute("posz")]
		public decimal PosZ { get; set; }

		public override string ToString()
		{
			return $"[{PosX},{PosY},{PosZ}]";
		}
	}

	/// <summary>
	/// XmlElement on the list means ActorInstanceFocus children repeat directly under this element
	/// with no wrapper; when there are none the list stays empty rather than null.
	/// </summary>
	public class FocusData
	{
		[XmlElement("ActorInstanceFocus")]
		public List<ActorInstanceFocus> ActorInstanceFocus { get; set; } = new List<ActorInstanceFocus>();
		[XmlAttribute("ActiveActorInstance")]
		public string? ActiveActorInstance { get; set; }
		public override string ToString()
		{
			return ActiveActorInstance!;
		}
	}

	public class KeyLight : Light
	{
		[XmlAttribute("Rot")]
		public decimal Rot { get; set; }
		[XmlAttribute("Height")]
		public decimal Height { get; set; }
	}

	/// <summary>
	/// Abstract base holding the shared colour and intensity attributes; ToString prints intensity
	/// then the colour triple, e.g. intensity 1.5 with red 1, green 0.8 and blue 0.6 gives
	/// 1.5:(1,0.8,0.6).
	/// </summary>
	public abstract class Light
	{
		[XmlAttribute("Red")]
		public decimal Red { get; set; }
		[XmlAttribute("Green")]
		public decimal Green { get; set; }
		[XmlAttribute("Blue")]
		public decimal Blue { get; set; }
		[XmlAttribute("Intensity")]
		public decimal Intensity { get; set; }

		public override string ToString()
		{
			return $"{Intensity}:({Red},{Green},{Blue})";
		}
	}

	/// <summary>
	/// AmbientLight and ShadowLight are typed as RimLight, so they take only the base Light
	/// attributes; each property stays null when its element is missing.
	/// </summary>
	public class Lighting
	{
		[XmlElement("Key0Light")]
		public KeyLight? Key0Light { get; set; }
		[XmlElement("Key1Light")]
		public KeyLight? Key1Light { get; set; }
		[XmlElement("Rim0Light")]
		public RimLight? Rim0Light { get; set; }
		[XmlElement("Rim1Light")]
		public RimLight? Rim1Light { get; set; }
		[XmlElement("DirectonalLight")]
		public DirectonalLight? DirectonalLight { get; set; }
		[XmlElement("AmbientLight")]
		public RimLight? AmbientLight { get; set; }
		[XmlElement("ShadowLight")]
		public RimLight? ShadowLight { get; set; }

		public override string ToString()
		{
			return $"Lighting";
		}
	}

	/// <summary>
	/// ToString shows position then rotation, e.g. posx 1, posy 0, posz 2 and roty 90 with the
	/// other rotations 0 give [1,0,2] [0, 90,0].
	/// </summary>
	public class ModelPosition
	{
		[XmlAttribute("mode")]
		public string? Mode { get; set; }
		[XmlAttribute("targetactor")]
		public string? TargetActor { get; set; }
		[XmlAttribute("posx")]
		public decimal PosX { get; set; }
		[XmlAttribute("posy")]
		public decimal PosY { get; set; }
		[XmlAttribute("posz")]
		public decimal PosZ { get; set; }
		[XmlAttribute("rotx")]
		public decimal RotX { get; set; }
		[XmlAttribute("roty")]
		public decimal RotY { get; set; }
		[XmlAttribute("rotz")]
		public decimal RotZ { get; set; }
		[XmlAttribute("snaptargetmodel")]
		public string? SnapTargetModel { get; set; }
		[XmlAttribute("targetjoint")]
		public string? Targetjoint { get; set; }

		public override string ToString()
		{
			return $"[{PosX},{PosY},{PosZ}] [{RotX}, {RotY},{RotZ}]";
		}
	}

	/// <summary>
	/// Adds nothing, but gives the rim, ambient and shadow elements a concrete type, since Light is
	/// abstract and cannot be instantiated.
	/// </summary>
	public class RimLight : Light
	{

	}

	public class SceneActorInstance
	{
		[XmlAttribute("name")]
		public string? Name { get; set; }
		[XmlAttribute("postureinswing")]
		public string? Postureinswing { get; set; }
		[XmlAttribute("parameters")]
		public string? Parameters { get; set; }
		[XmlAttribute("parametersinswing")]
		public string? Parametersinswing { get; set; }
		[XmlAttribute("modelname")]
		public string? Modelname { get; set; }
		[XmlAttribute("subroot")]
		public string? Subroot { get; set; }
		[XmlAttribute("pairedactors")]
		public string? PairedActors { get; set; }
		[XmlAttribute("id")]
		public string? Id { get; set; }

		public override string ToString()
		{
			return Name!;
		}
	}

	/// <summary>
	/// ObjDefId must parse as an unsigned 64-bit integer, so a negative or non-numeric obj_def_id
	/// makes deserialization fail.
	/// </summary>
	public class SceneModel
	{
		[XmlElement("Position")]
		public ModelPosition? Position { get; set; }
		[XmlAttribute("name")]
		public string? Name { get; set; }
		[XmlAttribute("alias")]
		public string? Alias { get; set; }
		[XmlAttribute("obj_def_id")] // ulong
		public ulong ObjDefId { get; set; }

		public override string ToString()
		{
			return Name!;
		}
	}

	/// <summary>
	/// Each list sits inside its own wrapper element with one child per item. VirtualActors has no
	/// initializer, so it stays null when its wrapper is missing, whereas the other three lists
	/// start empty.
	/// </summary>
	public class SceneSetUp
	{
		[XmlArray("Models")]
		[XmlArrayItem("Model")]
		public List<SceneModel> Models { get; set; } = new List<SceneModel>();
		[XmlArray("GlobalParameters")]
		[XmlArrayItem("Parameter")]
		public List<SceneGlobalParameter> GlobalParameters { get; set; } = new List<SceneGlobalParameter>();
		[XmlArray("ActorInstances")]
		[XmlArrayItem("ActorInstance")]
		public List<SceneActorInstance> ActorInstances { get; set; } = new List<SceneActorInstance>();
		[XmlArray("VirtualActors")]
		[XmlArrayItem("VirtualActor")]
		public List<SceneVirtualActor>? VirtualActors { get; set; }

		[XmlAttribute("name")]
		public string? Name { get; set; }

		public override string ToString()
		{
			return Name!;
		}
	}

	/// <summary>
	/// State, Connection and namespacemap elements repeat directly under this element with no
	/// wrapper; each list starts empty.
	/// </summary>
	public class StateMachineData
	{
		[XmlElement("State")]
		public List<SwingState> State { get; set; } = new List<SwingState>();
		[XmlElement("Connection")]
		public List<SwingConnection> Connection { get; set; } = new List<SwingConnection>();
		[XmlElement("namespacemap")]
		public List<NamespaceMap> Namespacemap { get; set; } = new List<NamespaceMap>();

		public override string ToString()
		{
			return $"State Machine Data";
		}
	}

	/// <summary>
	/// ToString appends the ids to the base text, e.g. from_id a and to_id b add (a=&gt;b).
	/// </summary>
	public class SwingConnection : Sims4ASM.Connection
	{
		[XmlAttribute("to_id")]
		public string? ToId { get; set; }
		[XmlAttribute("from_id")]
		public string? FromId { get; set; }

		public override string ToString()
		{
			return $"{base.ToString()} ({FromId}=>{ToId})";
		}
	}

	public class SwingNamespaceMapping : Sims4ASM.NamespaceMapping
	{
	}
	public class SwingParameter : Sims4ASM.Parameter
	{
        [XmlAttribute("id")]
        public string? Id { get; set; }
    }
    public class SwingPostureManifest : Sims4ASM.PostureManifest
    {
        [XmlAttribute("statemachine_type")]
        public string? StatemachineType { get; set; }
    }

    /// <summary>
    /// CameraData, FocusData and SceneSetUp start as empty objects, so they are non-null even when
    /// their elements are missing, while the other sections stay null. Blendmasklist is typed as
    /// object, so its content is not mapped to a specific class.
    /// </summary>
    public class SwingPrivate
	{
		[XmlElement("CameraData")]
		public CameraData CameraData { get; set; } = new CameraData();
		[XmlElement("FocusData")]
		public FocusData FocusData { get; set; } = new FocusData();
		[XmlElement("StateMachineData")]
		public StateMachineData? StateMachineData { get; set; }
		[XmlElement("SceneSetUp")]
		public SceneSetUp SceneSetUp { get; set; } = new SceneSetUp();
        [XmlArray("SceneList")]
        [XmlArrayItem("SceneSetUp")]
        public List<SceneSetUp> SceneList { get; set; } = [];
        [XmlElement("widgetcanvas")]
        public WidgetCanvas? Widgetcanvas { get; set; }
        [XmlElement("testcaselist")]
        public TestCaseList? TestCaselist { get; set; }
        [XmlElement("blendmasklist")]
        public object? Blendmasklist { get; set; }
        [XmlElement("Lighting")]
        public Lighting? Lighting { get; set; }
        [XmlAttribute("swingfileversion")]
        public string? Swingfileversion { get; set; }

        public override string ToString()
		{
			return GetType().Name ?? "";
		}
	}

	/// <summary>
	/// Adds loop and posture flags plus several ids; the boolean attributes must read true, false,
	/// 1 or 0 for deserialization to succeed.
	/// </summary>
	public class SwingState : Sims4ASM.State
	{
		[XmlAttribute("loop")]
		public bool Loop { get; set; }
		[XmlAttribute("posture")]
		public bool Posture { get; set; }
		[XmlAttribute("id")]
		public string? Id { get; set; }
		[XmlAttribute("entrypoint_id")]
		public string? EntrypointId { get; set; }
		[XmlAttribute("connectedTo")]
		public string? ConnectedTo { get; set; }
		[XmlAttribute("swing_id")]
		public string? SwingId { get; set; }
	}
}
