/*
 * Holds a rig, meaning a list of bones with transforms, links and flags plus a list of IK chains,
 * and reads or writes it in one fixed binary layout. The layout is two version numbers, a counted
 * bone block, a name only when the major version is 4 or higher, then counted IK chains. In the
 * stream, bones refer to each other by list index. Read turns those indices into object links once
 * every bone exists, and Write turns the links back into indices with IndexOf. Every bone name
 * read or added is put into a static hash-to-name map shared by all instances. That map is also
 * seeded lazily from a built-in table plus generated names, so LookupBone can turn a stored hash
 * back into a name.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Diagnostics;
using System.IO;
using System.Linq;
using SolneNia.Data.IO.Core;
using SolneNia.Data.IO.Core.Geometry;
using SolneNia.Data.IO.Util;
using SolneNia.Data.Util;

namespace SolneNia.Data.IO.Animation {
    /// <summary>
    /// Resource 8EAF13DE - Rig
    /// </summary>
    public class RigResource : PackedResource {
        #region Resource
        /// <summary>
        /// Type identifier.
        /// </summary>
        public static readonly uint Type = 0x8EAF13DE;

        #region Fields

        /// <summary>
        /// Set by the property or directly by Read. Read and Write both compare it against 4 to
        /// decide whether the rig name sits between the bones and the IK chains, so it must match
        /// the stream being read or the one a reader will expect.
        /// </summary>
        private uint version_major;

        /// <summary>
        /// Carried through unchanged: Read stores it and Write emits it right after the major
        /// version. No other code here looks at its value.
        /// </summary>
        private uint version_minor;

        // For version >= 4
        private string name;

        /// <summary>
        /// Bones in stream order. A bone's position in this list is the index Write emits for any
        /// Parent or Opposite that points to it, so reordering the list changes those written
        /// indices. The constructor subscribes to this particular collection's change events.
        /// </summary>
        private ObservableCollection<Bone> bones = new ObservableCollection<Bone>();
        /// <summary>
        /// IK chains in stream order. Each one is created with this rig as its owner and reads or
        /// writes its own data after the bone block and the optional name.
        /// </summary>
        private ObservableCollection<IKChain> ik_chains = new ObservableCollection<IKChain>();

        #endregion

        /// <summary>
        /// Subscribes to the bone list so that any bone added to it, whether by Read or by a caller
        /// through Bones, has its name entered into the shared hash-to-name map through AddBone.
        /// </summary>
        public RigResource(IResourceKey key)
            : base(key) {
            // make sure the known bone list is hashed and cached
            bones.CollectionChanged += (sender, args) => {
                // NewItems is null for the reset event that Clear raises, so clearing the bones
                // registers nothing. Nothing here ever removes names from the shared map either.
                if (args.NewItems != null) {
                    foreach (var newItem in args.NewItems) {
                        // The cast holds because the collection's element type is Bone, so every
                        // added item is a Bone.
                        var bone = (Bone)newItem;
                        // During Read this is the second AddBone for the same name, after the
                        // explicit call. The hash is already present by then, so this call returns
                        // early without changing the map.
                        AddBone(bone.Name);
                    }
                }
            };
        }
        
        /// <summary>
        /// Builds the key from the class's Type constant, so a rig created this way carries the rig
        /// type identifier.
        /// </summary>
        public RigResource()
            : this(new ResourceKey(Type)) {
            
        }
        #endregion

        #region Properties
        /// <summary>
        /// Version of file.
        /// </summary>
        public uint VersionMajor {
            get { return version_major; }
            set {
                // Assigning the current value raises no notification; only a real change calls
                // OnPropertyChanged. Read assigns the field directly and bypasses this.
                if (value == version_major) return;
                version_major = value;
                OnPropertyChanged("VersionMajor");
            }
        }

        /// <summary>
        /// Version of file.
        /// </summary>
        public uint VersionMinor {
            get { return version_minor; }
            set {
                // Same guard as the major version: an equal value is ignored, and Read writes the
                // field without notifying.
                if (value == version_minor) return;
                version_minor = value;
                OnPropertyChanged("VersionMinor");
            }
        }

        /// <summary>
        /// Rig name (only in version 4+)
        /// </summary>
        public string Name {
            // Holds whatever Read last stored for a version 4 or higher stream. Write emits it
            // only when the major version is 4 or higher at the time of writing.
            get { return name; }
            set {
                // String equality compares by value, so assigning an equal string from another
                // source raises no notification.
                if (value == name) return;
                name = value;
                OnPropertyChanged("Name");
            }
        }

        /// <summary>
        /// Set of bones in the rig.
        /// </summary>
        public ObservableCollection<Bone> Bones {
            // Returns the live collection, so a caller adding a bone to it directly also triggers
            // the constructor's name registration.
            get { return bones; }
            set {
                // ObservableCollection compares by reference here, so a different collection
                // holding the same bones still counts as a change and raises the notification.
                if (Equals(value, bones)) return;
                bones = value;
                OnPropertyChanged("Bones");
            }
        }

        /// <summary>
        /// Set of IK chains.
        /// </summary>
        public ObservableCollection<IKChain> IkChains {
            // Returns the live list, the same one that Read clears and refills and that Write
            // iterates.
            get { return ik_chains; }
            set {
                if (Equals(value, ik_chains)) return;
                ik_chains = value;
                OnPropertyChanged("IkChains");
            }
        }

        #endregion

        #region IResource

        /// <summary>
        /// Replaces this rig's contents with the stream's contents, in a fixed order: versions,
        /// bones, links, optional name, then IK chains. Versions and name are assigned to the
        /// fields directly, so they raise no property notifications, while bone and chain additions
        /// raise collection events.
        /// </summary>
        public override void Read(Stream stream, IReferenceList resources = null) {
            // The IK chains are later read from the same stream object, not through this wrapper,
            // so they start wherever the bone block and the name leave the position.
            var reader = new BinaryStreamWrapper(stream);
            // Versions come first because the major value decides further down whether a name is
            // present.
            version_major = reader.ReadUInt32();
            version_minor = reader.ReadUInt32();

            // read bones
            int num_bones = reader.ReadInt32();
            // A negative count is rejected before anything is cleared, so the old bones and chains
            // stay in place. The version fields have already been overwritten by then. A count of
            // zero clears the bones and skips both bone loops.
            if (num_bones < 0) {
                throw new InvalidDataException("Invalid bone count: " + num_bones);
            }
            // Raw indices are held until every bone exists, because a bone may refer to one
            // further down the list, for example bone 0 naming bone 3 as its opposite.
            var opposites = new List<int>();
            var parents = new List<int>();

            // Clearing raises a reset event, which the constructor's handler ignores because
            // NewItems is null.
            bones.Clear();
            for ( int i = 0; i < num_bones; i++ ) {
                // Each bone is constructed with this rig as its owner before its fields are filled
                // in.
                var newBone = new Bone(this);
                // Per-bone record, in order: position vector, orientation quaternion, scale
                // vector, name, opposite index, parent index, name hash, flags. Write emits
                // exactly the same sequence.
                newBone.Position = reader.DeserializeVector3();
                newBone.Orientation = reader.DeserializeQuaternion();
                newBone.Scale = reader.DeserializeVector3();
                // Read with the same 32 argument that Write passes to WritePascalString at the
                // matching point, so both sides agree on the name field.
                newBone.Name = reader.ReadPascalString(32);
                // Registers the name before the hash check. A name whose stored hash disagrees is
                // therefore mapped under its own computed hash, not under the value stored in the
                // file.
                AddBone(newBone.Name);
                // Opposite and parent are kept as raw integers here and turned into bone
                // references in the second loop.
                opposites.Add(reader.ReadInt32());
                parents.Add(reader.ReadInt32());
                // The stored hash is compared and then discarded. A mismatch only logs a debug
                // line and reading continues, because Write always emits a hash computed freshly
                // from Name.
                var hash = reader.ReadUInt32();
                if (hash != FNV.Hash32(newBone.Name)) {
                    // We don't care about this here - when writing this file it will regenerate it from the Name field.
                    Debug.WriteLine("Warning: Hashed name does not match bone name.  This will be corrected when saved.");
                }
                // Flags are read as a plain 32-bit value and written back unchanged.
                newBone.Flags = reader.ReadUInt32();
                // Adding triggers the collection handler, which calls AddBone for this name again.
                bones.Add(newBone);
            }

            // remap the opposites and parents
            for ( int i = 0; i < num_bones; i++ ) {
                // Only the upper bound is checked. An index equal to or beyond the count, such as
                // 5 in a 5-bone rig, throws. Any negative value such as -1 passes and means no
                // link. Bones before the failing one are already linked when the exception leaves
                // Read.
                if (opposites[i] >= num_bones || parents[i] >= num_bones) {
                    // The message names the first bone whose opposite or parent index is too
                    // large.
                    throw new InvalidDataException("Bone reference out of range at bone " + i);
                }
                // A negative index skips the assignment, so that link stays as the freshly
                // constructed Bone left it.
                if (opposites[i] >= 0) bones[i].Opposite = bones[opposites[i]];
                // Example: parents read as [-1, 0, 0] give bone 0 no parent and make bone 0 the
                // parent of bones 1 and 2.
                if (parents[i] >= 0) bones[i].Parent = bones[parents[i]];
            }

            // The name sits after the bone block and before the chain count, and only when the
            // major version read at the start is 4 or higher. For a lower version the field keeps
            // whatever name it held before this Read.
            if (version_major >= 4) {
                // Read with the same 32 argument Write uses, so the name field has the same form
                // on both sides.
                name = reader.ReadPascalString(32);
            }

            // read ik chains
            ik_chains.Clear();
            // A zero or negative chain count reads no chains and raises no error, leaving the
            // chain list empty.
            var numChains = reader.ReadInt32();
            for ( var i = 0; i < numChains; i++ ) {
                // Each chain is constructed with this rig and then reads its own data from the
                // stream, receiving the same reference list passed into Read.
                var ik = new IKChain(this);
                ik.Read(stream, resources);
                // Chains are added in stream order, which is also the order Write emits them, so a
                // read followed by a write keeps their sequence.
                ik_chains.Add(ik);
            }
        }

        /// <summary>
        /// Emits the layout Read consumes, in the same order, so a rig that is read and then
        /// written keeps its structure. Bone hashes are recomputed from names, and bone links
        /// become list indices.
        /// </summary>
        public override void Write(Stream stream, IReferenceList resources = null) {
            // Wraps the same stream that the IK chains later write into directly, so their output
            // follows the bone block and the name.
            var writer = new BinaryStreamWrapper(stream);
            // Versions are written as they stand. The major value written here is the one a later
            // Read uses to decide whether a name follows the bones.
            writer.Write(version_major);
            writer.Write(version_minor);

            // write bones
            writer.Write(bones.Count);
            // Each field is written in exactly the order Read expects. Changing the order on one
            // side without the other shifts every field that follows.
            foreach (var bone in bones) {
                // Position, orientation and scale use the wrapper's vector and quaternion
                // serializers, which pair with the deserializers called in Read.
                writer.SerializeVector3(bone.Position);
                writer.SerializeQuaternion(bone.Orientation);
                writer.SerializeVector3(bone.Scale);
                // Written with the same 32 argument Read uses for the name.
                writer.WritePascalString(bone.Name, 32);
                // IndexOf returns -1 when no entry in this list equals the linked bone, and Read
                // treats -1 as no link. A bone with no opposite, or one linked to a bone outside
                // this rig, is therefore read back unlinked.
                writer.Write(bones.IndexOf(bone.Opposite));
                // Example: for bones [root, spine, head] with head.Parent set to spine, this
                // writes 1 for head and -1 for root. Each call searches the list linearly.
                writer.Write(bones.IndexOf(bone.Parent));
                // The hash is computed here from the current name rather than carried over from
                // the file, which is why Read can ignore a mismatch.
                writer.Write(FNV.Hash32(bone.Name));
                // Flags are written back exactly as held, with no change to their bits.
                writer.Write(bone.Flags);
            }

            // Same version test as Read. A rig whose major version is below 4 writes no name, even
            // when Name is set, and reading the result back leaves the name unset.
            if (version_major >= 4) {
                // A null name is written as an empty string, so the name field is present whenever
                // the version calls for it.
                writer.WritePascalString(name ?? "", 32);
            }

            // write ik chains
            writer.Write(ik_chains.Count);
            // Chains write themselves directly to the stream, after the wrapper's output, and
            // receive a null reference list whatever list was passed to Write.
            foreach (IKChain ik in ik_chains) {
                ik.Write(stream, null);
            }
        }
        #endregion 

        #region Bone naming
        /// <summary>
        /// A dump of known bone names.
        /// This list is not complete but vanilla should be.
        /// This was obtained by reading the FNV hash values from assets and then reversing.
        /// </summary>
        public static string[] KnownBones {
            // Returns the static array itself, not a copy. Changing its entries is visible to
            // KnownBoneLookup if the map has not been built yet, and to every later caller.
            get {
                return known_bones;
            }
        }

        #region Fields
        /// <summary>
        /// Name table used to seed the hash lookup. Its order matters only when two names share a
        /// hash, because the first name in the list keeps the slot.
        /// </summary>
        private static string[] known_bones = new string[]{
            "_arm_track",
            "_audio_slot",
            "_bind_",
            "_bind__wheel_button_2",
            "_bind_0",
            "_bind_0_",
            "_bind_1",
            "_bind_2",
            "_bind_3",
            "_bind_4",
            "_bind_5",
            "_bind_6",
            "_bind_7",
            "_bind_8",
            "_bind_9",
            "_bind_anchor",
            "_bind_arm_slide",
            "_bind_armbase",
            "_bind_armbaseslide",
            "_bind_armelbow_rotate_z",
            "_bind_armhead",
            "_bind_armlower",
            "_bind_armlower_rotate_z",
            "_bind_armmid",
            "_bind_armmiddle",
            "_bind_armneck_rotate_y",
            "_bind_armslide_trans_x",
            "_bind_armupper",
            "_bind_armwrist_",
            "_bind_armwrist_aim_z",
            "_bind_bagbottom",
            "_bind_baglow",
            "_bind_bagmid",
            "_bind_bagmiddle",
            "_bind_bagtop",
            "_bind_basecoupler",
            "_bind_beaker",
            "_bind_bellowlefttop",
            "_bind_bellowrighttop",
            "_bind_bombardmentchamber",
            "_bind_bottom",
            "_bind_branches",
            "_bind_burner",
            "_bind_button",
            "_bind_can",
            "_bind_cannon_pivot_0",
            "_bind_cannon_pivot_1",
            "_bind_cannon_turret_0",
            "_bind_cannon_turret_1",
            "_bind_canopy",
            "_bind_centrifugepillar",
            "_bind_centrifugespinner",
            "_bind_chain",
            "_bind_chair",
            "_bind_coffeetray",
            "_bind_computertray",
            "_bind_coverbottom",
            "_bind_covermid",
            "_bind_covertop",
            "_bind_cuffl",
            "_bind_curtain_0",
            "_bind_curtainbottom_0",
            "_bind_db_blanket_bottom_",
            "_bind_db_blanket_bottom_l_",
            "_bind_db_blanket_bottom_r_",
            "_bind_db_blanket_edgestabilizer_",
            "_bind_db_blanket_makebedfront_l_",
            "_bind_db_blanket_makebedfront_r_",
            "_bind_db_blanket_makebedmid_l_",
            "_bind_db_blanket_makebedmid_r_",
            "_bind_db_blanket_mid_",
            "_bind_db_blanket_mid_l_",
            "_bind_db_blanket_mid_r_",
            "_bind_db_blanket_top_",
            "_bind_db_blanket_top_l_",
            "_bind_db_blanket_top_r_",
            "_bind_db_opacitypanel_",
            "_bind_db_opacitypanel_l_",
            "_bind_db_opacitypanel_r_",
            "_bind_db_pillow_squish_l_",
            "_bind_db_pillow_squish_r_",
            "_bind_db_pillow_trans_l_",
            "_bind_db_pillow_trans_r_",
            "_bind_dish",
            "_bind_door",
            "_bind_door_",
            "_bind_door_0",
            "_bind_doorbottom_0",
            "_bind_doorl",
            "_bind_doorl_end_0",
            "_bind_doorl_mid_0",
            "_bind_doorl_top_0",
            "_bind_doorleft",
            "_bind_doorr",
            "_bind_doorr_end_0",
            "_bind_doorr_mid_0",
            "_bind_doorr_top_0",
            "_bind_doorright",
            "_bind_doorswing_e_",
            "_bind_doorswing_w_",
            "_bind_doortop_0",
            "_bind_ear_rotate_z",
            "_bind_earlyproduct",
            "_bind_eggbeater",
            "_bind_finalproduct",
            "_bind_flyleft",
            "_bind_flyright",
            "_bind_food",
            "_bind_glue",
            "_bind_glueclamp",
            "_bind_grabber1",
            "_bind_grabber2",
            "_bind_grabber3",
            "_bind_grabbersocket1",
            "_bind_grabbersocket2",
            "_bind_grabbersocket3",
            "_bind_grabberspin",
            "_bind_guitarpivot",
            "_bind_handle",
            "_bind_handlerotate",
            "_bind_handwheel",
            "_bind_head",
            "_bind_head_rotate_x",
            "_bind_head_rotate_z",
            "_bind_hingelower",
            "_bind_hingeupper",
            "_bind_icecreamcanister",
            "_bind_ingredlefttop",
            "_bind_ingredmidtop",
            "_bind_ingredrighttop",
            "_bind_iris_0",
            "_bind_iris_1",
            "_bind_iris_2",
            "_bind_iris_3",
            "_bind_iris_4",
            "_bind_iris_5",
            "_bind_iris_6",
            "_bind_iris_7",
            "_bind_l",
            "_bind_lamphead",
            "_bind_larm",
            "_bind_laser_rotate_xyz",
            "_bind_leftarm",
            "_bind_leftelbow",
            "_bind_leftfoot",
            "_bind_lefthand",
            "_bind_leftleg",
            "_bind_leglift",
            "_bind_leverhigh",
            "_bind_leverlow",
            "_bind_levermain",
            "_bind_lhand",
            "_bind_lid",
            "_bind_liklow",
            "_bind_likmid",
            "_bind_liktop",
            "_bind_littleguy",
            "_bind_lowerhydraulic_aim_z",
            "_bind_lpiston",
            "_bind_lslide",
            "_bind_lslidedown",
            "_bind_lslideup",
            "_bind_lsocket",
            "_bind_lspin",
            "_bind_microscope",
            "_bind_midspine",
            "_bind_monitorrotate",
            "_bind_mouse",
            "_bind_mouse_0",
            "_bind_orb",
            "_bind_ovendoor_3",
            "_bind_ovenrack_3",
            "_bind_page_1",
            "_bind_page_2",
            "_bind_pedalleft",
            "_bind_pedalmid",
            "_bind_pedalright",
            "_bind_pelvis",
            "_bind_petritray",
            "_bind_pin",
            "_bind_pipecap",
            "_bind_pivot",
            "_bind_pivothandle",
            "_bind_planet_1",
            "_bind_planet_2",
            "_bind_planet_3",
            "_bind_plants_1",
            "_bind_plants_2",
            "_bind_platerotate",
            "_bind_platformraise",
            "_bind_pot",
            "_bind_probehead",
            "_bind_probetrans",
            "_bind_props",
            "_bind_propsparent",
            "_bind_pulldownbar",
            "_bind_r",
            "_bind_rack_",
            "_bind_rarm",
            "_bind_rays",
            "_bind_rhand",
            "_bind_rightarm",
            "_bind_rightelbow",
            "_bind_rightfoot",
            "_bind_righthand",
            "_bind_rightleg",
            "_bind_riklow",
            "_bind_rikmid",
            "_bind_riktop",
            "_bind_rings",
            "_bind_rocketship_0",
            "_bind_rotatedevice",
            "_bind_rpiston",
            "_bind_rslide",
            "_bind_rslidedown",
            "_bind_rslideup",
            "_bind_rsocket",
            "_bind_rspin",
            "_bind_sampleslot",
            "_bind_sb_blanket_bottom_",
            "_bind_sb_blanket_edgestabilizer_",
            "_bind_sb_blanket_makebedfront_l_",
            "_bind_sb_blanket_makebedfront_r_",
            "_bind_sb_blanket_makebedmid_l_",
            "_bind_sb_blanket_makebedmid_r_",
            "_bind_sb_blanket_mid_",
            "_bind_sb_blanket_top_",
            "_bind_sb_opacitypanel_",
            "_bind_sb_pillow_squish_",
            "_bind_sb_pillow_trans_",
            "_bind_scan_1",
            "_bind_scanrotate_1",
            "_bind_scopebase",
            "_bind_scopeextend",
            "_bind_scoperotate",
            "_bind_scopetranslate",
            "_bind_seat",
            "_bind_seatrotate",
            "_bind_seatslide",
            "_bind_slide_1",
            "_bind_slide_2",
            "_bind_slide_3",
            "_bind_slide_4",
            "_bind_slide_5",
            "_bind_springbase",
            "_bind_springmid",
            "_bind_springtop",
            "_bind_stickl_1",
            "_bind_stickr_1",
            "_bind_tabletray",
            "_bind_tape",
            "_bind_tentfront",
            "_bind_tentrear",
            "_bind_top",
            "_bind_toyboxlid",
            "_bind_trigger",
            "_bind_trunk",
            "_bind_upperhousing",
            "_bind_upperhydraulic_aim_z",
            "_bind_viewerextend",
            "_bind_viewerrotate",
            "_bind_violinpivot",
            "_bind_water_0",
            "_bind_weights",
            "_bind_welder_rotate_xyz",
            "_bind_wheel_0",
            "_bind_wheel_2",
            "_bind_wheel_l",
            "_bind_wheel_r",
            "_bind_wheel_toggle_2",
            "_bomber_bg_l",
            "_bomber_bg_r",
            "_bomber_fg_bl",
            "_bomber_fg_br",
            "_bomber_fg_l",
            "_bomber_fg_r",
            "_bomber_fg_tl",
            "_bomber_fg_tr",
            "_ctnm_",
            "_ctnm_0_",
            "_ctnm_2x1objectsurface_",
            "_ctnm_2x1objectsurface_1_",
            "_ctnm_2x1objectsurface_2_",
            "_ctnm_activitytablepaint_",
            "_ctnm_applianceembedded_",
            "_ctnm_appliancesurface_",
            "_ctnm_appliancesurface_2_",
            "_ctnm_banquettablecenterpiece_5",
            "_ctnm_bassinet_2",
            "_ctnm_campfiresit_1_",
            "_ctnm_campfiresit_10_",
            "_ctnm_campfiresit_11_",
            "_ctnm_campfiresit_12_",
            "_ctnm_campfiresit_13_",
            "_ctnm_campfiresit_14_",
            "_ctnm_campfiresit_15_",
            "_ctnm_campfiresit_16_",
            "_ctnm_campfiresit_17_",
            "_ctnm_campfiresit_18_",
            "_ctnm_campfiresit_19_",
            "_ctnm_campfiresit_2_",
            "_ctnm_campfiresit_20_",
            "_ctnm_campfiresit_21_",
            "_ctnm_campfiresit_22_",
            "_ctnm_campfiresit_23_",
            "_ctnm_campfiresit_24_",
            "_ctnm_campfiresit_3_",
            "_ctnm_campfiresit_4_",
            "_ctnm_campfiresit_5_",
            "_ctnm_campfiresit_6_",
            "_ctnm_campfiresit_7_",
            "_ctnm_campfiresit_8_",
            "_ctnm_campfiresit_9_",
            "_ctnm_chr_0",
            "_ctnm_chr_1",
            "_ctnm_chr_10",
            "_ctnm_chr_11",
            "_ctnm_chr_2",
            "_ctnm_chr_3",
            "_ctnm_chr_4",
            "_ctnm_chr_5",
            "_ctnm_chr_6",
            "_ctnm_chr_7",
            "_ctnm_chr_8",
            "_ctnm_chr_9",
            "_ctnm_chr_detective_0",
            "_ctnm_chr_suspect_1",
            "_ctnm_chrtall_0",
            "_ctnm_chrtall_1",
            "_ctnm_chrtall_2",
            "_ctnm_chrtall_3",
            "_ctnm_chrtall_4",
            "_ctnm_columnside_1",
            "_ctnm_columnside_2",
            "_ctnm_columnside_3",
            "_ctnm_columnside_4",
            "_ctnm_cupcakemachinecreate_",
            "_ctnm_cupcakemachineserve_",
            "_ctnm_curtain_ext_1",
            "_ctnm_curtain_ext_2",
            "_ctnm_curtain_ext_3",
            "_ctnm_curtain_ext_4",
            "_ctnm_curtain_ext_5",
            "_ctnm_curtain_int_1",
            "_ctnm_curtain_int_2",
            "_ctnm_curtain_int_3",
            "_ctnm_curtain_int_4",
            "_ctnm_curtain_int_5",
            "_ctnm_device_1",
            "_ctnm_drink_",
            "_ctnm_drink_0",
            "_ctnm_drink_1",
            "_ctnm_drink_10",
            "_ctnm_drink_11",
            "_ctnm_drink_2",
            "_ctnm_drink_3",
            "_ctnm_drink_4",
            "_ctnm_drink_5",
            "_ctnm_drink_6",
            "_ctnm_drink_7",
            "_ctnm_drink_8",
            "_ctnm_drink_9",
            "_ctnm_drinktrayserve_1_",
            "_ctnm_drinktrayserve_2_",
            "_ctnm_drinktrayserve_3_",
            "_ctnm_drinktrayserve_4_",
            "_ctnm_drinktrayserve_5_",
            "_ctnm_drinktrayserve_6_",
            "_ctnm_easelpaint_",
            "_ctnm_eat_",
            "_ctnm_eat_0",
            "_ctnm_eat_1",
            "_ctnm_eat_10",
            "_ctnm_eat_11",
            "_ctnm_eat_2",
            "_ctnm_eat_3",
            "_ctnm_eat_4",
            "_ctnm_eat_5",
            "_ctnm_eat_6",
            "_ctnm_eat_7",
            "_ctnm_eat_8",
            "_ctnm_eat_9",
            "_ctnm_fencediagrailsidedeco_1",
            "_ctnm_fencediagrailsidedeco_2",
            "_ctnm_fencestraightrailsidedeco_3",
            "_ctnm_fencestraightrailsidedeco_4",
            "_ctnm_food",
            "_ctnm_ico_3",
            "_ctnm_lid_",
            "_ctnm_make_0",
            "_ctnm_mic_",
            "_ctnm_microwave_ico",
            "_ctnm_objectclone_",
            "_ctnm_objectsource_",
            "_ctnm_plantboxlrg_0",
            "_ctnm_plantboxsml_1",
            "_ctnm_plantboxsml_2",
            "_ctnm_plantboxsml_3",
            "_ctnm_plantboxsml_4",
            "_ctnm_plantpotlrg_1",
            "_ctnm_plantpotsml_0",
            "_ctnm_postcardboardcollect_1_",
            "_ctnm_postcardboardcollect_10_",
            "_ctnm_postcardboardcollect_11_",
            "_ctnm_postcardboardcollect_12_",
            "_ctnm_postcardboardcollect_13_",
            "_ctnm_postcardboardcollect_14_",
            "_ctnm_postcardboardcollect_15_",
            "_ctnm_postcardboardcollect_2_",
            "_ctnm_postcardboardcollect_3_",
            "_ctnm_postcardboardcollect_4_",
            "_ctnm_postcardboardcollect_5_",
            "_ctnm_postcardboardcollect_6_",
            "_ctnm_postcardboardcollect_7_",
            "_ctnm_postcardboardcollect_8_",
            "_ctnm_postcardboardcollect_9_",
            "_ctnm_retailfooddisplayshow_1_",
            "_ctnm_retailfooddisplayshow_2_",
            "_ctnm_retailfooddisplayshow_3_",
            "_ctnm_retailfooddisplayshow_4_",
            "_ctnm_science_",
            "_ctnm_serve_0",
            "_ctnm_serve_1",
            "_ctnm_serve_2",
            "_ctnm_serve_3",
            "_ctnm_serve_4",
            "_ctnm_serve_5",
            "_ctnm_serve_6",
            "_ctnm_serve_7",
            "_ctnm_serve_8",
            "_ctnm_sim",
            "_ctnm_simclone_",
            "_ctnm_siminteraction_0",
            "_ctnm_siminteraction_1",
            "_ctnm_siminteraction_2",
            "_ctnm_siminteraction_3",
            "_ctnm_siminteraction_4",
            "_ctnm_siminteraction_5",
            "_ctnm_siminteraction_6",
            "_ctnm_sitindividual_0",
            "_ctnm_sitindividual_1",
            "_ctnm_sitindividual_10",
            "_ctnm_sitindividual_11",
            "_ctnm_sitindividual_2",
            "_ctnm_sitindividual_3",
            "_ctnm_sitindividual_4",
            "_ctnm_sitindividual_5",
            "_ctnm_sitindividual_6",
            "_ctnm_sitindividual_7",
            "_ctnm_sitindividual_8",
            "_ctnm_sitindividual_9",
            "_ctnm_sitshared_0",
            "_ctnm_sitshared_1",
            "_ctnm_sitshared_10",
            "_ctnm_sitshared_11",
            "_ctnm_sitshared_2",
            "_ctnm_sitshared_3",
            "_ctnm_sitshared_4",
            "_ctnm_sitshared_5",
            "_ctnm_sitshared_6",
            "_ctnm_sitshared_7",
            "_ctnm_sitshared_8",
            "_ctnm_sitshared_9",
            "_ctnm_sml_plate_0",
            "_ctnm_sml_plate_1",
            "_ctnm_sml_plate_2",
            "_ctnm_sml_plate_3",
            "_ctnm_sml_plate_4",
            "_ctnm_spawn_1",
            "_ctnm_spawn_10",
            "_ctnm_spawn_2",
            "_ctnm_spawn_3",
            "_ctnm_spawn_4",
            "_ctnm_spawn_5",
            "_ctnm_spawn_6",
            "_ctnm_spawn_7",
            "_ctnm_spawn_8",
            "_ctnm_spawn_9",
            "_ctnm_spawn_alcineat_",
            "_ctnm_spawn_crytacoo_",
            "_ctnm_spawn_firaxium_",
            "_ctnm_spawn_goobleck_",
            "_ctnm_spawn_hodorium_",
            "_ctnm_spawn_melacoo_",
            "_ctnm_spawn_oxylin_",
            "_ctnm_spawn_ozinate_",
            "_ctnm_spawn_peryllium_",
            "_ctnm_spawn_phozone_",
            "_ctnm_spawn_plathium_",
            "_ctnm_spawn_plumbobus_",
            "_ctnm_spawn_sealium_",
            "_ctnm_spawn_sydrolin_",
            "_ctnm_spawn_volenton_",
            "_ctnm_standshared_0",
            "_ctnm_standshared_1",
            "_ctnm_standshared_2",
            "_ctnm_standshared_3",
            "_ctnm_standshared_4",
            "_ctnm_standshared_5",
            "_ctnm_standshared_6",
            "_deco_0_",
            "_deco_lrg",
            "_deco_lrg_0",
            "_deco_lrg_01",
            "_deco_lrg_02",
            "_deco_lrg_03",
            "_deco_lrg_04",
            "_deco_lrg_05",
            "_deco_lrg_06",
            "_deco_lrg_07",
            "_deco_lrg_08",
            "_deco_lrg_09",
            "_deco_lrg_1",
            "_deco_lrg_2",
            "_deco_lrg_3",
            "_deco_lrg_4",
            "_deco_lrg_5",
            "_deco_lrg_6",
            "_deco_lrg_7",
            "_deco_lrg_8",
            "_deco_lrg_9",
            "_deco_med",
            "_deco_med_0",
            "_deco_med_01",
            "_deco_med_02",
            "_deco_med_03",
            "_deco_med_04",
            "_deco_med_05",
            "_deco_med_06",
            "_deco_med_07",
            "_deco_med_08",
            "_deco_med_09",
            "_deco_med_1",
            "_deco_med_10",
            "_deco_med_11",
            "_deco_med_12",
            "_deco_med_13",
            "_deco_med_14",
            "_deco_med_15",
            "_deco_med_16",
            "_deco_med_17",
            "_deco_med_18",
            "_deco_med_2",
            "_deco_med_3",
            "_deco_med_4",
            "_deco_med_5",
            "_deco_med_6",
            "_deco_med_7",
            "_deco_med_8",
            "_deco_med_9",
            "_deco_sml",
            "_deco_sml_0",
            "_deco_sml_01",
            "_deco_sml_010",
            "_deco_sml_011",
            "_deco_sml_012",
            "_deco_sml_013",
            "_deco_sml_014",
            "_deco_sml_015",
            "_deco_sml_016",
            "_deco_sml_017",
            "_deco_sml_018",
            "_deco_sml_02",
            "_deco_sml_03",
            "_deco_sml_04",
            "_deco_sml_05",
            "_deco_sml_06",
            "_deco_sml_07",
            "_deco_sml_08",
            "_deco_sml_09",
            "_deco_sml_1",
            "_deco_sml_10",
            "_deco_sml_11",
            "_deco_sml_12",
            "_deco_sml_13",
            "_deco_sml_14",
            "_deco_sml_15",
            "_deco_sml_16",
            "_deco_sml_17",
            "_deco_sml_18",
            "_deco_sml_19",
            "_deco_sml_2",
            "_deco_sml_20",
            "_deco_sml_21",
            "_deco_sml_22",
            "_deco_sml_23",
            "_deco_sml_24",
            "_deco_sml_25",
            "_deco_sml_26",
            "_deco_sml_27",
            "_deco_sml_28",
            "_deco_sml_29",
            "_deco_sml_3",
            "_deco_sml_30",
            "_deco_sml_31",
            "_deco_sml_32",
            "_deco_sml_33",
            "_deco_sml_34",
            "_deco_sml_4",
            "_deco_sml_5",
            "_deco_sml_6",
            "_deco_sml_7",
            "_deco_sml_8",
            "_deco_sml_9",
            "_deco_smldiag_1",
            "_deco_smlstraight_3",
            "_deco_smpostl_2",
            "_focus_",
            "_fx_",
            "_fx_0",
            "_fx_0_",
            "_fx_1",
            "_fx_1_dish",
            "_fx_2",
            "_fx_2_water",
            "_fx_3",
            "_fx_4",
            "_fx_5",
            "_fx_6",
            "_fx_7",
            "_fx_aromatherapyfilter_0",
            "_fx_beaker",
            "_fx_belch",
            "_fx_bombardment",
            "_fx_bubbles",
            "_fx_burn",
            "_fx_burner",
            "_fx_cameraflash_0",
            "_fx_candleflame",
            "_fx_cannon_0",
            "_fx_cannon_1",
            "_fx_coffee",
            "_fx_creator_0",
            "_fx_creature",
            "_fx_eggbeater",
            "_fx_faucet",
            "_fx_fingerprint_0",
            "_fx_fire",
            "_fx_firesmoke",
            "_fx_fish_1",
            "_fx_fish_2",
            "_fx_fish_3",
            "_fx_fish_4",
            "_fx_fish_5",
            "_fx_fish_6",
            "_fx_fishonground_1",
            "_fx_fishonground_2",
            "_fx_fishonground_3",
            "_fx_fishonground_4",
            "_fx_fishonground_5",
            "_fx_fishonground_6",
            "_fx_floor_0",
            "_fx_garnish",
            "_fx_glue",
            "_fx_grabber",
            "_fx_jet_1",
            "_fx_jet_1_0",
            "_fx_jet_2",
            "_fx_jet_2_0",
            "_fx_jet_3",
            "_fx_jet_3_0",
            "_fx_jet_4",
            "_fx_jet_4_0",
            "_fx_jet_5_0",
            "_fx_laser",
            "_fx_light",
            "_fx_light_0",
            "_fx_light_port",
            "_fx_light_starboard",
            "_fx_lightalarm",
            "_fx_nipple1",
            "_fx_nipple2",
            "_fx_nipple3",
            "_fx_nipple4",
            "_fx_pipe",
            "_fx_plumbob_0",
            "_fx_plumbob_1",
            "_fx_plumbob_10",
            "_fx_plumbob_11",
            "_fx_plumbob_4",
            "_fx_plumbob_5",
            "_fx_plumbob_6",
            "_fx_plumbob_7",
            "_fx_plumbob_8",
            "_fx_plumbob_9",
            "_fx_pour",
            "_fx_pour_",
            "_fx_pourgrinds",
            "_fx_ray",
            "_fx_repair",
            "_fx_repair_0",
            "_fx_repair_4",
            "_fx_rocketship_0",
            "_fx_scanner_1",
            "_fx_screen_1",
            "_fx_smoke",
            "_fx_sound",
            "_fx_spawnvfx",
            "_fx_speaker_1",
            "_fx_speaker_2",
            "_fx_spray",
            "_fx_stereo_0",
            "_fx_stink",
            "_fx_supplies",
            "_fx_tank",
            "_fx_tea",
            "_fx_tesla",
            "_fx_toppings",
            "_fx_water",
            "_fx_water_0",
            "_fx_water_attract",
            "_fx_water_attract_0",
            "_fx_waterlevel_0",
            "_fx_waterplane_0",
            "_fx_watershower_0",
            "_ik_l_",
            "_ik_r_",
            "_iktarget_",
            "_iktarget_0",
            "_iktarget_0_",
            "_iktarget_0_handlesurface",
            "_iktarget_adultexercisebar_2",
            "_iktarget_adultexercisebar_3",
            "_iktarget_adultexercisebar_4",
            "_iktarget_adultexercisebar_5",
            "_iktarget_bridge",
            "_iktarget_butt",
            "_iktarget_butt_",
            "_iktarget_butt_0",
            "_iktarget_butt_1",
            "_iktarget_butt_10",
            "_iktarget_butt_11",
            "_iktarget_butt_2",
            "_iktarget_butt_3",
            "_iktarget_butt_4",
            "_iktarget_butt_5",
            "_iktarget_butt_6",
            "_iktarget_butt_7",
            "_iktarget_butt_8",
            "_iktarget_butt_9",
            "_iktarget_cameraposition",
            "_iktarget_cannon_l_hand_0",
            "_iktarget_cannon_l_hand_1",
            "_iktarget_cannon_r_hand_0",
            "_iktarget_cannon_r_hand_1",
            "_iktarget_child_butt_",
            "_iktarget_child_butt_0",
            "_iktarget_child_butt_1",
            "_iktarget_child_butt_10",
            "_iktarget_child_butt_11",
            "_iktarget_child_butt_2",
            "_iktarget_child_butt_3",
            "_iktarget_child_butt_4",
            "_iktarget_child_butt_5",
            "_iktarget_child_butt_6",
            "_iktarget_child_butt_7",
            "_iktarget_child_butt_8",
            "_iktarget_child_butt_9",
            "_iktarget_child_l_foot_",
            "_iktarget_child_l_foot_0",
            "_iktarget_child_l_foot_1",
            "_iktarget_child_l_foot_10",
            "_iktarget_child_l_foot_11",
            "_iktarget_child_l_foot_2",
            "_iktarget_child_l_foot_3",
            "_iktarget_child_l_foot_4",
            "_iktarget_child_l_foot_5",
            "_iktarget_child_l_foot_6",
            "_iktarget_child_l_foot_7",
            "_iktarget_child_l_foot_8",
            "_iktarget_child_l_foot_9",
            "_iktarget_child_r_foot_",
            "_iktarget_child_r_foot_0",
            "_iktarget_child_r_foot_1",
            "_iktarget_child_r_foot_10",
            "_iktarget_child_r_foot_11",
            "_iktarget_child_r_foot_2",
            "_iktarget_child_r_foot_3",
            "_iktarget_child_r_foot_4",
            "_iktarget_child_r_foot_5",
            "_iktarget_child_r_foot_6",
            "_iktarget_child_r_foot_7",
            "_iktarget_child_r_foot_8",
            "_iktarget_child_r_foot_9",
            "_iktarget_containsim_0",
            "_iktarget_containsim_1",
            "_iktarget_flyleft_0",
            "_iktarget_flyright_0",
            "_iktarget_grab",
            "_iktarget_grabhere_lamphead",
            "_iktarget_hand",
            "_iktarget_handle",
            "_iktarget_l_foot",
            "_iktarget_l_foot_",
            "_iktarget_l_foot_0",
            "_iktarget_l_foot_1",
            "_iktarget_l_foot_10",
            "_iktarget_l_foot_11",
            "_iktarget_l_foot_2",
            "_iktarget_l_foot_3",
            "_iktarget_l_foot_4",
            "_iktarget_l_foot_5",
            "_iktarget_l_foot_6",
            "_iktarget_l_foot_7",
            "_iktarget_l_foot_8",
            "_iktarget_l_foot_9",
            "_iktarget_leglift_0",
            "_iktarget_leglift_1",
            "_iktarget_mouse",
            "_iktarget_neck",
            "_iktarget_pulldown_0",
            "_iktarget_pulldown_1",
            "_iktarget_r_foot",
            "_iktarget_r_foot_",
            "_iktarget_r_foot_0",
            "_iktarget_r_foot_1",
            "_iktarget_r_foot_10",
            "_iktarget_r_foot_11",
            "_iktarget_r_foot_2",
            "_iktarget_r_foot_3",
            "_iktarget_r_foot_4",
            "_iktarget_r_foot_5",
            "_iktarget_r_foot_6",
            "_iktarget_r_foot_7",
            "_iktarget_r_foot_8",
            "_iktarget_r_foot_9",
            "_iktarget_sim",
            "_iktarget_sim_0",
            "_iktarget_sim_1",
            "_iktarget_sim_2",
            "_iktarget_sim_3",
            "_iktarget_sim_x",
            "_iktarget_sim_y",
            "_iktarget_simx_0",
            "_iktarget_simy_0",
            "_iktarget_wheel_l_hand_0",
            "_iktarget_wheel_l_hand_2",
            "_iktarget_wheel_r_hand_0",
            "_iktarget_wheel_r_hand_2",
            "_laser_grp",
            "_nobind_customholder_door",
            "_nobind_customholder_e_",
            "_nobind_customholder_tentfront",
            "_nobind_customholder_tentrear",
            "_nobind_customholder_w_",
            "_nobind_positiondoor",
            "_nobind_positiondoorl",
            "_nobind_positiondoorr",
            "_route_",
            "_route_0",
            "_route_0_n",
            "_route_01",
            "_route_1",
            "_route_10",
            "_route_11",
            "_route_12",
            "_route_13",
            "_route_14",
            "_route_15",
            "_route_16",
            "_route_2",
            "_route_3",
            "_route_4",
            "_route_5",
            "_route_6",
            "_route_7",
            "_route_8",
            "_route_9",
            "_route_adult_0",
            "_route_adult_1",
            "_route_child_0",
            "_route_child_1",
            "_route_n_0",
            "_route_officiant",
            "_route_sim_1",
            "_route_sim_2",
            "_routingslots_0",
            "_routingslots_1",
            "_slot_0",
            "_transformbone_0",
            "_transformbone_2",
            "_transformbone_3",
            "_transformbone_4",
            "_transformbone_5",
            "_trashbag_grp",
            "_trashbag_prop",
            "_welder_grp",
            "b__backneck_slot",
            "b__carry__",
            "b__cas_chin__",
            "b__cas_glasses__",
            "b__cas_jawcomp__",
            "b__cas_l_breast__",
            "b__cas_l_eyearea__",
            "b__cas_l_eyescale__",
            "b__cas_l_nostril__",
            "b__cas_lowermoutharea__",
            "b__cas_nosearea__",
            "b__cas_nosebridge__",
            "b__cas_nosetip__",
            "b__cas_r_breast__",
            "b__cas_r_eyearea__",
            "b__cas_r_eyescale__",
            "b__cas_r_nostril__",
            "b__cas_uppermoutharea__",
            "b__head__",
            "b__jaw__",
            "b__l_armexportpole__",
            "b__l_backbellytarget_slot",
            "b__l_backtarget_slot",
            "b__l_bellytarget_slot",
            "b__l_bracelet_slot",
            "b__l_breasttarget_slot",
            "b__l_calf__",
            "b__l_carry_slot",
            "b__l_cheek__",
            "b__l_chesttarget_slot",
            "b__l_clavicle__",
            "b__l_earring_slot",
            "b__l_elbow__",
            "b__l_eye__",
            "b__l_foot__",
            "b__l_forearm__",
            "b__l_forearmtarget_slot",
            "b__l_forearmtwist__",
            "b__l_frontbellytarget_slot",
            "b__l_frontcalftarget_slot",
            "b__l_fronttorsotarget_slot",
            "b__l_hand__",
            "b__l_handdangle_slot",
            "b__l_inbrow__",
            "b__l_incalftarget_slot",
            "b__l_index0__",
            "b__l_index1__",
            "b__l_index2__",
            "b__l_kneetarget_slot",
            "b__l_legexportpole__",
            "b__l_lolid__",
            "b__l_lolip__",
            "b__l_lowbacktarget_slot",
            "b__l_mid0__",
            "b__l_mid1__",
            "b__l_mid2__",
            "b__l_midbrow__",
            "b__l_mouth__",
            "b__l_outbrow__",
            "b__l_outshortsleeve_slot",
            "b__l_outthightarget_slot",
            "b__l_pinky0__",
            "b__l_pinky1__",
            "b__l_pinky2__",
            "b__l_prop__",
            "b__l_ring_slot",
            "b__l_ring0__",
            "b__l_ring1__",
            "b__l_ring2__",
            "b__l_shoulderbladetarget_slot",
            "b__l_shouldertarget_slot",
            "b__l_shouldertwist__",
            "b__l_sidebacktorsotarget_slot",
            "b__l_skirt__",
            "b__l_squint__",
            "b__l_stigmata",
            "b__l_thigh__",
            "b__l_thighfronttarget_slot",
            "b__l_thightarget_slot",
            "b__l_thightwist__",
            "b__l_thumb0__",
            "b__l_thumb1__",
            "b__l_thumb2__",
            "b__l_toe__",
            "b__l_uplid__",
            "b__l_uplip__",
            "b__l_upperarm__",
            "b__lolip__",
            "b__mouth_slot",
            "b__neck__",
            "b__neck_slot",
            "b__pelvis__",
            "b__r_armexportpole__",
            "b__r_backbellytarget_slot",
            "b__r_backtarget_slot",
            "b__r_bellytarget_slot",
            "b__r_bracelet_slot",
            "b__r_breasttarget_slot",
            "b__r_calf__",
            "b__r_carry_slot",
            "b__r_cheek__",
            "b__r_chesttarget_slot",
            "b__r_clavicle__",
            "b__r_earring_slot",
            "b__r_elbow__",
            "b__r_eye__",
            "b__r_foot__",
            "b__r_forearm__",
            "b__r_forearmtarget_slot",
            "b__r_forearmtwist__",
            "b__r_frontbellytarget_slot",
            "b__r_frontcalftarget_slot",
            "b__r_fronttorsotarget_slot",
            "b__r_hand__",
            "b__r_handdangle_slot",
            "b__r_inbrow__",
            "b__r_incalftarget_slot",
            "b__r_index0__",
            "b__r_index1__",
            "b__r_index2__",
            "b__r_kneetarget_slot",
            "b__r_legexportpole__",
            "b__r_lolid__",
            "b__r_lolip__",
            "b__r_lowbacktarget_slot",
            "b__r_mid0__",
            "b__r_mid1__",
            "b__r_mid2__",
            "b__r_midbrow__",
            "b__r_mouth__",
            "b__r_outbrow__",
            "b__r_outshortsleeve_slot",
            "b__r_outthightarget_slot",
            "b__r_pinky0__",
            "b__r_pinky1__",
            "b__r_pinky2__",
            "b__r_prop__",
            "b__r_ring_slot",
            "b__r_ring0__",
            "b__r_ring1__",
            "b__r_ring2__",
            "b__r_shoulderbladetarget_slot",
            "b__r_shouldertarget_slot",
            "b__r_shouldertwist__",
            "b__r_sidebacktorsotarget_slot",
            "b__r_skirt__",
            "b__r_squint__",
            "b__r_stigmata",
            "b__r_thigh__",
            "b__r_thighfronttarget_slot",
            "b__r_thightarget_slot",
            "b__r_thightwist__",
            "b__r_thumb0__",
            "b__r_thumb1__",
            "b__r_thumb2__",
            "b__r_toe__",
            "b__r_uplid__",
            "b__r_uplip__",
            "b__r_upperarm__",
            "b__root__",
            "b__root__bind",
            "b__root_bind__",
            "b__spine0__",
            "b__spine1__",
            "b__spine2__",
            "b__subroot__0",
            "b__subroot__1",
            "b__subroot__10",
            "b__subroot__11",
            "b__subroot__2",
            "b__subroot__3",
            "b__subroot__4",
            "b__subroot__5",
            "b__subroot__6",
            "b__subroot__7",
            "b__subroot__8",
            "b__subroot__9",
            "b__uplip__",
            "bind_1",
            "bind_2",
            "bind_3",
            "bind_4",
            "bind_bigheadleaves",
            "bind_chin",
            "bind_cowbell",
            "bind_cowbellchain",
            "bind_cowbellgravity",
            "bind_cowbellorientation",
            "bind_headroot",
            "bind_leftbacklolip01",
            "bind_leftbacklolip02",
            "bind_leftbackuplip",
            "bind_leftfrontlolip01",
            "bind_leftfrontlolip02",
            "bind_leftfrontuplip",
            "bind_leftleaf01",
            "bind_leftleaf02",
            "bind_leftmidlolip01",
            "bind_leftmidlolip02",
            "bind_leftmiduplip",
            "bind_leftnostril",
            "bind_lowerjaw",
            "bind_mainleavesroot",
            "bind_mainleavestrans",
            "bind_mediumheadleaves",
            "bind_midlolip01",
            "bind_midlolip02",
            "bind_miduplip",
            "bind_neck01",
            "bind_neck01_scale",
            "bind_neck02",
            "bind_neck02_scale",
            "bind_neck03",
            "bind_neck03_scale",
            "bind_neck04",
            "bind_neck04_scale",
            "bind_neck05",
            "bind_neck05_scale",
            "bind_neck06",
            "bind_neck06_scale",
            "bind_neck07",
            "bind_neck07_scale",
            "bind_neck08",
            "bind_neck08_scale",
            "bind_neck09",
            "bind_neck09_scale",
            "bind_neck10",
            "bind_neck10_scale",
            "bind_nipple01",
            "bind_nipple01root",
            "bind_nipple02",
            "bind_nipple02root",
            "bind_nipple03",
            "bind_nipple03root",
            "bind_nipple04",
            "bind_nipple04root",
            "bind_rightbacklolip01",
            "bind_rightbacklolip02",
            "bind_rightbackuplip",
            "bind_rightfrontlolip01",
            "bind_rightfrontlolip02",
            "bind_rightfrontuplip",
            "bind_rightleaf01",
            "bind_rightleaf02",
            "bind_rightmidlolip01",
            "bind_rightmidlolip02",
            "bind_rightmiduplip",
            "bind_rightnostril",
            "bind_smallheadleaves",
            "bind_tail01",
            "bind_tail02",
            "bind_tail03",
            "bind_tail04",
            "bind_tail05",
            "bind_tail06",
            "bind_tail07",
            "bind_tail08",
            "bind_tongue01",
            "bind_tongue02",
            "bind_tongue03",
            "bind_tongue04",
            "bind_tongue05",
            "bind_tongue06",
            "bind_tongue07",
            "bind_tongue08",
            "bind_tongue09",
            "bind_udder01",
            "bind_udder02",
            "bind_udder03",
            "bind_upperjaw",
            "computerdesktop_rig",
            "doublebed",
            "exercisebar_2",
            "exercisebar_3",
            "exercisebar_4",
            "exercisebar_5",
            "focus",
            "objectrig__bomber_bg_l",
            "objectrig__bomber_bg_r",
            "objectrig__bomber_fg_bl",
            "objectrig__bomber_fg_br",
            "objectrig__bomber_fg_l",
            "objectrig__bomber_fg_r",
            "objectrig__bomber_fg_tl",
            "objectrig__bomber_fg_tr",
            "objectrig__route_0",
            "objectrig__route_1",
            "objectrig__route_10",
            "objectrig__route_11",
            "objectrig__route_12",
            "objectrig__route_13",
            "objectrig__route_14",
            "objectrig__route_15",
            "objectrig__route_16",
            "objectrig__route_2",
            "objectrig__route_3",
            "objectrig__route_4",
            "objectrig__route_5",
            "objectrig__route_6",
            "objectrig__route_7",
            "objectrig__route_8",
            "objectrig__route_9",
            "objectrig_b__root__",
            "objectrig_transformbone",
            "offsetbone",
            "routingslots",
            "routingslots_0",
            "routingslots_1",
            "routingslots_10",
            "routingslots_11",
            "routingslots_2",
            "routingslots_3",
            "routingslots_4",
            "routingslots_5",
            "routingslots_6",
            "routingslots_7",
            "routingslots_8",
            "routingslots_9",
            "singlebed",
            "sit_transformbone",
            "sittemplate",
            "sittemplate_2",
            "sittemplate_3",
            "sittemplate_4",
            "sittemplate_5",
            "transformbone",
            "transformbone_0",
            "transformbone_1",
            "transformbone_10",
            "transformbone_11",
            "transformbone_2",
            "transformbone_3",
            "transformbone_4",
            "transformbone_5",
            "transformbone_6",
            "transformbone_7",
            "transformbone_8",
            "transformbone_9",
        };

        /// <summary>
        /// Process-wide map from name hash to name, shared by every RigResource. AddBone fills it
        /// at any time and KnownBoneLookup fills it on first access. Nothing here ever removes an
        /// entry.
        /// </summary>
        private static Dictionary<uint, string> known_bone_map = new Dictionary<uint, string>();

        /// <summary>
        /// Set once the table has been folded into the map. After that, KnownBoneLookup returns the
        /// map without rebuilding it.
        /// </summary>
        private static bool known_bones_hashed;
        #endregion

        /// <summary>
        /// A collection of all known bones and name hash.
        /// </summary>
        public static Dictionary<uint, string> KnownBoneLookup {
            // Builds the map lazily on the first access, then returns the same dictionary object
            // on every later call.
            get {
                if (!known_bones_hashed) {
                    // The flag is set before the build starts, so the build is attempted at most
                    // once per process, even if it stops part way.
                    known_bones_hashed = true;
                    // Works on a copy of the table, so the generated names are added without
                    // touching the static array.
                    var oklist = new List<string>(known_bones);
                    string[] prefixes = new[] {"sml", "med", "lrg"}; // existing prefixes
                    // Each size gets indices 0 through 499, for example _deco_sml_0 to
                    // _deco_sml_499.
                    int max = 500; // number of additional named entries to add
                    
                    foreach (var p in prefixes) {
                        for (int i = 0; i < max; i++) {
                            // Generated names have no zero padding, so index 1 gives _deco_sml_1.
                            // Padded table entries such as _deco_sml_01 therefore remain separate
                            // names.
                            string name = string.Format("_deco_{0}_{1}", p, i);
                            // Contains is a linear search of the growing list, and it keeps names
                            // already in the table, such as _deco_med_5, from being added a second
                            // time.
                            if (!oklist.Contains(name)) oklist.Add(name);
                        }
                    }

                    for (int i = 0; i < max; i++) {
                        // Adds candidates _FX_0 through _FX_499, minus any already present. With
                        // the three size loops, that makes at most 2000 generated names on top of
                        // the table.
                        string name = string.Format("_FX_{0}", i);
                        if (!oklist.Contains(name)) oklist.Add(name);
                    }

                    // Names are hashed in list order: table entries first, then the generated
                    // ones. On a hash collision the earlier name wins and the later one is
                    // dropped.
                    foreach (var bone in oklist) {
                        var hash = FNV.Hash32(bone);
                        // A key already in the map is left untouched, including one put there by
                        // AddBone before this first build. The empty branch does nothing, so only
                        // the else branch changes the map.
                        if (known_bone_map.ContainsKey(hash)) {
                        } else
                            known_bone_map[hash] = bone;
                    }
                }
                // The live dictionary is returned, so callers and later AddBone calls all see and
                // can change the same entries.
                return known_bone_map;
            }
        }
        #endregion

        #region Methods

        /// <summary>
        /// Add a name to the known bone list.  To avoid collisions, if you want your names to show across
        /// sessions you should name your bones b__* and t__*
        /// </summary>
        /// <param name="name"></param>
        public static void AddBone(string name) {
            // Writes to the shared map directly and does not trigger the lazy build. Names added
            // before the first KnownBoneLookup access therefore keep their slot over table names
            // with the same hash.
            var hash = FNV.Hash32(name);
            // First name wins. The same name again, or a different name with the same hash, is
            // ignored, so a bone whose name collides with an earlier entry will look up as that
            // earlier name.
            if (known_bone_map.ContainsKey(hash)) {
                // slot already filled
                return;
            }
            known_bone_map[hash] = name;
        }

        /// <summary>
        /// Reverse lookup for a stored name hash. The first call builds the map, and a hash with no
        /// known name returns an empty string rather than null.
        /// </summary>
        public static string LookupBone(uint hash) {
            // Example: a hash computed from any bone name seen by an earlier Read returns that
            // name, because Read registers every bone name in the shared map. The getter is
            // evaluated twice, but the build runs only on the first access.
            return KnownBoneLookup.ContainsKey(hash) ? KnownBoneLookup[hash] : "";
        }
        #endregion
    }
}
