/*
 * Mutable container for one vertex's attributes, each held as float arrays or lists of them.
 * Properties are plain get/set with no copying or checks, so assigning an array from another
 * vertex shares it, as the CAS utilities do with Normal, Index and Color. Only Position is
 * initialised, to an empty array; every other attribute stays null until set.
 */
using System;
using System.Collections.Generic;

namespace SolneNia.Data.IO.Core.Geometry
{
    public class Vertex
    {
        private float[] position;
        private float[] normal;
        private List<float[]> uv;
        private float[] blend_indices;
        private float[] blend_weights;
        private float[] tangents;
        private List<float[]> color;
        private float[] index;

        public Vertex()
        {
            // Position is never null on a new vertex, unlike the other attributes.
            position = new float[] { };
        }

        /// <summary>
        /// CASHeadFixer sets this to a one-element array, either copied from a basis vertex or {0}.
        /// </summary>
        public float[] Index
        {
            get
            {
                return index;
            }

            set
            {
                index = value;
            }
        }

        public List<float[]> Color
        {
            get
            {
                return color;
            }

            set
            {
                color = value;
            }
        }

        public float[] Tangents
        {
            get
            {
                return tangents;
            }

            set
            {
                tangents = value;
            }
        }

        public float[] BlendWeights
        {
            get
            {
                return blend_weights;
            }

            set
            {
                blend_weights = value;
            }
        }

        public float[] BlendIndices
        {
            get
            {
                return blend_indices;
            }

            set
            {
                blend_indices = value;
            }
        }

        public List<float[]> UV
        {
            get
            {
                return uv;
            }

            set
            {
                uv = value;
            }
        }

        public float[] Normal
        {
            get
            {
                return normal;
            }

            set
            {
                normal = value;
            }
        }

        public float[] Position
        {
            get
            {
                return position;
            }

            set
            {
                position = value;
            }
        }

        /// <summary>
        /// The arguments are arrays and lists, so they print as type names such as System.Single[]
        /// rather than their contents.
        /// </summary>
        public override string ToString()
        {
            return string.Format("Position: {0}, Normal: {1}, Uv: {2}, BlendIndices: {3}, BlendWeights: {4}",
                position, normal, uv, blend_indices, blend_weights);
        }
    }
}
