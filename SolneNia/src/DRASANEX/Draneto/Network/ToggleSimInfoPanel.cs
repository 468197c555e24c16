/*
 * A protobuf message saying which sim info panel to show and whether it stays open. Each value
 * sits in a nullable field so that unset can be told apart from a set default. The getters fall
 * back to that default, the ShouldSerialize methods let protobuf-net write only fields that were
 * set, and the Reset methods return a field to unset.
 */
using ProtoBuf;
using System;
using System.ComponentModel;

namespace DRASANEX.Draneto.Network
{
	[ProtoContract]
	public class ToggleSimInfoPanel : global::SolneNia.Shared.BRADATOProtoBuf, global::ProtoBuf.IExtensible
	{
		private global::ProtoBuf.IExtension __pbn__extensionData;

		private global::System.Nullable<global::DRASANEX.Draneto.Network.ToggleSimInfoPanel.SimInfoPanelType> __pbn__panel_type;

		private global::System.Nullable<bool> __pbn__stay_open;

		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		{
			return global::ProtoBuf.Extensible.GetExtensionObject(ref this.__pbn__extensionData, createIfMissing);
		}

		[ProtoMember(1)]
		[DefaultValue(global::DRASANEX.Draneto.Network.ToggleSimInfoPanel.SimInfoPanelType.SIM_INFO_MOTIVE_PANEL)]
		public DRASANEX.Draneto.Network.ToggleSimInfoPanel.SimInfoPanelType panel_type
		{
			get
			{
				// An unset field reads as SIM_INFO_MOTIVE_PANEL, the enum's 0 value, which matches
				// the DefaultValue attribute.
				return ((!this.__pbn__panel_type.HasValue) ? DRASANEX.Draneto.Network.ToggleSimInfoPanel.SimInfoPanelType.SIM_INFO_MOTIVE_PANEL : this.__pbn__panel_type.Value);
			}
			set
			{
				// Compares the backing field. Assigning the default to an unset field stores it,
				// raises a notice and the field is written.
				if (this.__pbn__panel_type == value)
				{
					return;
				}
				this.__pbn__panel_type = value;
				this.OnPropertyChanged("panel_type");
			}
		}

		public bool ShouldSerializepanel_type()
		{
			return this.__pbn__panel_type != null;
		}

		public void Resetpanel_type()
		{
			// Clears the field without raising a notice, so listeners see nothing even though
			// panel_type may now read differently, for example SIM_INFO_SUMMARY_PANEL turning back
			// into SIM_INFO_MOTIVE_PANEL.
			this.__pbn__panel_type = default(global::System.Nullable<global::DRASANEX.Draneto.Network.ToggleSimInfoPanel.SimInfoPanelType>);
		}

		/// <summary>
		/// Members take implicit values 0 through 7 in declared order, so inserting or reordering
		/// them changes the numbers sent on the wire.
		/// </summary>
		[ProtoContract]
		public enum SimInfoPanelType
		{
			SIM_INFO_MOTIVE_PANEL,
			SIM_INFO_SKILL_PANEL,
			SIM_INFO_RELATIONSHIP_PANEL,
			SIM_INFO_CAREER_PANEL,
			SIM_INFO_INVENTORY_PANEL,
			SIM_INFO_ASPIRATION_PANEL,
			SIM_INFO_SUMMARY_PANEL,
			SIM_INFO_CLUB_PANEL
		}

		[ProtoMember(2)]
		[DefaultValue(true)]
		public bool stay_open
		{
			get
			{
				// An unset field reads as true, so a message without field 2 means the panel stays
				// open.
				return ((!this.__pbn__stay_open.HasValue) ? true : this.__pbn__stay_open.Value);
			}
			set
			{
				if (this.__pbn__stay_open == value)
				{
					return;
				}
				this.__pbn__stay_open = value;
				this.OnPropertyChanged("stay_open");
			}
		}

		public bool ShouldSerializestay_open()
		{
			return this.__pbn__stay_open != null;
		}

		public void Resetstay_open()
		{
			this.__pbn__stay_open = default(global::System.Nullable<bool>);
		}
	}
}
