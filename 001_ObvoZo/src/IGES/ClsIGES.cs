/*
 * Maps IGES entity type numbers, and for types 402 and 406 also their form numbers, to readable
 * names for display. ElmName is a pure lookup: an outer switch picks the entity type, two nested
 * switches resolve the form where the name depends on it, and every unmatched number ends in the
 * same "INVALID ENTITY" text.
 */
using System;
using System.IO;

namespace ObvoZo.IGES
{
    /// <summary>
    /// Keeps no fields, so one instance can serve any number of lookups and calls never affect each
    /// other.
    /// </summary>
    public class ClsIGES
    {
        public ClsIGES()
        {
        }

        public void In(string strFlnm)
        {
        }

        /// <summary>
        /// Returns a name for every input and never the initial empty string, because every case
        /// and both defaults assign Name before breaking. Form is read only for entity types 402
        /// and 406, so ElmName(110, 99) still gives "Line"; negative or very large numbers simply
        /// fall to the default.
        /// </summary>
        public string ElmName(int Entity, int Form)
        {
            string Name = "";
            int i = Entity;

            // Labels are returned exactly as written here, including the leading "#" on some of
            // them, so code that compares returned names must use the same text.
            switch (i) {
                // Entity type 0 has its own name rather than falling to the invalid text.
                case 0: Name = "NULL ENTITY"; break;
                // Types 100 to 322 each map straight to one name, whatever Form holds.
                case 100: Name = "Circular Arc"; break;
                case 102: Name = "Composite Curve"; break;
                case 104: Name = "Conic Arc"; break;
                case 106: Name = "Copious Data"; break;
                case 108: Name = "Plane"; break;
                case 110: Name = "Line"; break;
                case 112: Name = "Parametric Spline Curve"; break;
                case 114: Name = "Parametric Spline Surfce"; break;
                case 116: Name = "Point"; break;
                case 118: Name = "Ruled Surface"; break;
                case 120: Name = "Surface of Revolution"; break;
                case 122: Name = "Tabulated Cylinder"; break;
                case 123: Name = "#Direction Entity"; break;
                case 124: Name = "Matrix"; break;
                case 125: Name = "Flash"; break;
                case 126: Name = "B-Spline Curve"; break;
                case 128: Name = "B-Spline Surface"; break;
                case 130: Name = "offset Curve"; break;
                case 132: Name = "Connect Point"; break;
                case 134: Name = "Node"; break;
                case 136: Name = "Finite"; break;
                case 138: Name = "Nodal Displacement"; break;
                case 140: Name = "offset Surface"; break;
                case 141: Name = "Boundary"; break;
                case 142: Name = "Curve on a Parametric Surface"; break;
                case 143: Name = "Bounded Surface"; break;
                case 144: Name = "Trimmed Surface"; break;
                case 146: Name = "Nodal Results"; break;
                case 148: Name = "Element Results"; break;
                case 150: Name = "Block"; break;
                case 152: Name = "Right Angular Wedge"; break;
                case 154: Name = "Right Circular Cylinder"; break;
                case 156: Name = "Right Circular Cone Frustum"; break;
                case 158: Name = "Sphere"; break;
                case 160: Name = "Torus"; break;
                case 162: Name = "Solid of Revolution"; break;
                case 164: Name = "Solid of Linear Extrusion"; break;
                case 168: Name = "Ellipsoid"; break;
                case 180: Name = "Boolean"; break;
                case 182: Name = "Selected Component"; break;
                case 184: Name = "Solid Assembly"; break;
                case 186: Name = "#Manifold Solid B-Rep Object"; break;
                case 190: Name = "#Plane Surface"; break;
                case 192: Name = "#Right Circular Cylindrical"; break;
                case 194: Name = "#Right Circular Conical Surf"; break;
                case 196: Name = "#Spherical Surface"; break;
                case 198: Name = "#Toroidal Surface"; break;
                case 202: Name = "Angular Dimension"; break;
                case 204: Name = "Curve Dimension"; break;
                case 206: Name = "Diameter Dimension"; break;
                case 208: Name = "Flag Note"; break;
                case 210: Name = "General Label"; break;
                case 212: Name = "General Note"; break;
                case 213: Name = "New General Note"; break;
                case 214: Name = "Leader ( Arrow )"; break;
                case 216: Name = "Linear Dimension"; break;
                case 218: Name = "Ordinate Dimension"; break;
                case 220: Name = "Point Dimension"; break;
                case 222: Name = "Radius Dimension"; break;
                case 228: Name = "Genaral Symbol"; break;
                case 230: Name = "Sectioned Area"; break;
                case 302: Name = "Associativity Definition"; break;
                case 304: Name = "Line Font Definition"; break;
                case 306: Name = "Macro Definition"; break;
                case 308: Name = "Subfigure Definition"; break;
                case 310: Name = "Text Font Definition"; break;
                case 312: Name = "Text Display Definition"; break;
                case 314: Name = "Color Definition"; break;
                case 316: Name = "Units Data"; break;
                case 320: Name = "Network Subfigure Definition"; break;
                case 322: Name = "Attribute Table Definition"; break;

                // Type 402 depends on Form: ElmName(402, 7) gives "Group", while an unlisted form
                // such as 6 gives "INVALID ENTITY", the same text as an unknown type, so a caller
                // cannot tell a bad form from a bad type by the name alone.
                case 402:
                    int j = Form;
                    switch (j)
                    {
                        // Forms 1, 7, 14 and 15 all map to the identical name "Group", so the name
                        // cannot recover the form number.
                        case 1: Name = "Group"; break;
                        case 2: Name = "External Logical Reference"; break;
                        case 3: Name = "View Visible"; break;
                        case 4: Name = "View Visible,Color,L-weight"; break;
                        case 5: Name = "Entity Label Display"; break;
                        case 7: Name = "Group"; break;
                        case 9: Name = "sgl.Parent Assosi..."; break;
                        case 12: Name = "External Reference File Index"; break;
                        case 13: Name = "Dimensioned Geometry Ass.."; break;
                        case 14: Name = "Group"; break;
                        case 15: Name = "Group"; break;
                        case 16: Name = "Planar Assosiativity"; break;
                        case 18: Name = "Flow"; break;
                        case 19: Name = "Segmented Views Visible"; break;
                        case 20: Name = "#Piping Flow Associativity"; break;
                        case 21: Name = "#Dimensioned Geometry Assoc"; break;
                        // This inner default covers every form number missing from the list,
                        // including zero and negatives.
                        default: Name = "INVALID ENTITY"; break;
                    }
                    // This break leaves the outer switch; C# forbids falling from one non-empty
                    // case into the next, so the 402 case needs it.
                    break;

                // Type 404 ignores Form even though the neighbouring types 402 and 406 use it.
                case 404: Name = "Drawing"; break;

                // Type 406 resolves forms 1 through 36 one by one, each to a distinct name;
                // ElmName(406, 15) gives "Name" and ElmName(406, 37) gives "INVALID ENTITY".
                case 406:
                    int k = Form;
                    switch (k)
                    {
                        case 1: Name = "Definition Levels"; break;
                        case 2: Name = "Region Restriction"; break;
                        case 3: Name = "Level Function"; break;
                        case 4: Name = "Region Fill"; break;
                        case 5: Name = "Line Widening"; break;
                        case 6: Name = "Drilled Hole"; break;
                        case 7: Name = "Referrence Designator"; break;
                        case 8: Name = "Pin Number"; break;
                        case 9: Name = "Part Number"; break;
                        case 10: Name = "Hierarchy"; break;
                        case 11: Name = "Tabular Data"; break;
                        case 12: Name = "External Reference File"; break;
                        case 13: Name = "Nominal Size"; break;
                        case 14: Name = "Flow Line Specification"; break;
                        case 15: Name = "Name"; break;
                        case 16: Name = "Drawing Size"; break;
                        case 17: Name = "Drawing Units"; break;
                        case 18: Name = "Intercharacter Spacing"; break;
                        case 19: Name = "Line Font"; break;
                        case 20: Name = "Highlight"; break;
                        case 21: Name = "Pick"; break;
                        case 22: Name = "Uniform Rectangular"; break;
                        case 23: Name = "Assosiativity Group Table"; break;
                        case 24: Name = "#Level to LEP Layer Map"; break;
                        case 25: Name = "#LEP Artwork Stackup"; break;
                        case 26: Name = "#LEP Drilled Hole"; break;
                        case 27: Name = "#Generic Data"; break;
                        case 28: Name = "#Dimension Units"; break;
                        case 29: Name = "#Dimension Tolerance"; break;
                        case 30: Name = "#Dimension Display Data"; break;
                        case 31: Name = "#Basic Dimension"; break;
                        case 32: Name = "#Drawing Sheet Approval"; break;
                        case 33: Name = "#Drawing Sheet ID"; break;
                        case 34: Name = "#Underscore Property"; break;
                        case 35: Name = "#Overscore Property"; break;
                        case 36: Name = "#Closure Property"; break;
                        default: Name = "INVALID ENTITY"; break;
                    }
                    break;

                // Types from 408 to 430 are single names again and ignore Form.
                case 408: Name = "Singular Subfigure Instance"; break;
                case 410: Name = "View"; break;
                case 412: Name = "Rectangular Array Subfigure"; break;
                case 414: Name = "Circular Array Subfigure"; break;
                case 416: Name = "External Reference"; break;
                case 418: Name = "Nodal Load / Constraint"; break;
                case 420: Name = "Network Sugfigre Instance"; break;
                case 422: Name = "Attribute Table Instance"; break;
                case 430: Name = "Solid Instance"; break;

                // The 500-range types listed here are even numbers only; odd ones such as 503 and
                // 509 get no name of their own.
                case 502: Name = "#Vertex Entity"; break;
                case 504: Name = "#Edge Entity"; break;
                case 508: Name = "#Loop Entity"; break;
                case 510: Name = "#Face Entity"; break;
                case 514: Name = "#Shell Entity"; break;

                // Empty labels 503 and 509 stack onto the default below, so both return "INVALID
                // ENTITY" just like any unlisted number.
                case 503:
                case 509:

                // Every entity type with no case, such as 101 or 999, ends here.
                default: Name = "INVALID ENTITY"; break;
            }
            // The result is never null, so callers can display or compare it without a check.
            return Name;
        }
    }

}
