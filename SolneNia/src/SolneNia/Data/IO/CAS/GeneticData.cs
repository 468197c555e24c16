/*
 * Holds one set of genetic values as change-notifying properties: sculpt keys, face and body
 * modifiers, four physique weights, part lists, a voice actor id and a voice pitch. Each setter
 * raises PropertyChanged under its own property name, and only when the new value differs from the
 * stored one.
 */
using SolneNia.Data.IO.Core;
using System;
using System.Collections.Generic;

namespace SolneNia.Data.IO.CAS
{
    public class GeneticData : DataObject
    {
        private List<ResourceKey> _sculpts;
        private List<ModifierData> _faceModifiers;
        private List<ModifierData> _bodyModifiers;
        private float _physiqueHeavy;
        private float _physiqueFit;
        private float _physiqueLean;
        private float _physiqueBony;
        private List<PartData> _parts;
        private List<PartData> _growthParts;
        private uint _voiceActor;
        private float _voicePitch;

        /// <summary>
        /// The lists are assigned through their setters, so a new instance never has a null list.
        /// Each assignment raises a notification while the object is being built.
        /// </summary>
        public GeneticData()
        {
            Sculpts = new List<ResourceKey>();
            FaceModifiers = new List<ModifierData>();
            BodyModifiers = new List<ModifierData>();
            Parts = new List<PartData>();
            GrowthParts = new List<PartData>();
        }

        public List<ResourceKey> Sculpts
        {
            get => _sculpts;
            set
            {
                // List<T> does not override Equals, so this compares references. Assigning a
                // different list with the same items still notifies, while adding or removing
                // items in place raises nothing.
                if (object.Equals(_sculpts, value)) { return; }
                _sculpts = value;

                OnPropertyChanged(nameof(Sculpts));
            }
        }

        public List<ModifierData> FaceModifiers
        {
            get => _faceModifiers;
            set
            {
                if (object.Equals(_faceModifiers, value)) { return; }
                _faceModifiers = value;

                OnPropertyChanged(nameof(FaceModifiers));
            }
        }

 
        public List<ModifierData> BodyModifiers
        {
            get => _bodyModifiers;
            set
            {
                if (object.Equals(_bodyModifiers, value)) { return; }
                _bodyModifiers = value;

                OnPropertyChanged(nameof(BodyModifiers));
            }
        }

        
        /// <summary>
        /// The property is spelled PhsyiqueHeavy, and nameof keeps the notification name matching
        /// that spelling.
        /// </summary>
        public float PhsyiqueHeavy
        {
            get => _physiqueHeavy;
            set
            {
                // The floats are compared with ==, so assigning NaN always notifies, because NaN
                // never equals itself.
                if (_physiqueHeavy == value) { return; }
                _physiqueHeavy = value;

                OnPropertyChanged(nameof(PhsyiqueHeavy));
            }
        }

      
        public float PhysiqueFit
        {
            get => _physiqueFit;
            set
            {
                if (_physiqueFit == value) { return; }
                _physiqueFit = value;

                OnPropertyChanged(nameof(PhysiqueFit));
            }
        }

  
        public float PhysiqueLean
        {
            get => _physiqueLean;
            set
            {
                if (_physiqueLean == value) { return; }
                _physiqueLean = value;

                OnPropertyChanged(nameof(PhysiqueLean));
            }
        }

       
        public float PhysiqueBony
        {
            get => _physiqueBony;
            set
            {
                if (_physiqueBony == value) { return; }
                _physiqueBony = value;

                OnPropertyChanged(nameof(PhysiqueBony));
            }
        }

     
        /// <summary>
        /// Parts and GrowthParts are separate lists, and replacing one does not touch the other.
        /// </summary>
        public List<PartData> Parts
        {
            get => _parts;
            set
            {
                if (object.Equals(_parts, value)) { return; }
                _parts = value;

                OnPropertyChanged(nameof(Parts));
            }
        }

    
        public List<PartData> GrowthParts
        {
            get => _growthParts;
            set
            {
                if (object.Equals(_growthParts, value)) { return; }
                _growthParts = value;

                OnPropertyChanged(nameof(GrowthParts));
            }
        }

     
        /// <summary>
        /// VoiceActor is stored as a plain id number, and nothing here looks it up.
        /// </summary>
        public uint VoiceActor
        {
            get => _voiceActor;
            set
            {
                if (_voiceActor == value) { return; }
                _voiceActor = value;

                OnPropertyChanged(nameof(VoiceActor));
            }
        }

        
        public float VoicePitch
        {
            get => _voicePitch;
            set
            {
                if (_voicePitch == value) { return; }
                _voicePitch = value;

                OnPropertyChanged(nameof(VoicePitch));
            }
        }
    }
}
