/*
 * Loads a 3DS model file into memory and draws it with immediate-mode OpenGL. The constructor
 * reads the whole file into a byte array and checks the root chunk. It then walks nested chunks
 * through ProcessMainChunk, which hands object blocks to ProcessObjectChunk and material blocks to
 * ProcessMaterialChunk. Each chunk is a 6-byte header (2-byte ID, 4-byte length that includes the
 * header) followed by data and child chunks. Parsed materials and mesh objects go into two lists
 * that Draw later reads. An object links to a material by its index in the material list, so a
 * material must be parsed before any object that names it.
 */
using System;
using System.IO;
using gartenix.Calc;
using System.Windows.Forms;
using Tao.OpenGl;
using System.Collections.Generic;

namespace gartenix.GL
{
    /// <summary>
    /// Holds the materials and mesh objects parsed from one 3DS file; an instance made with the
    /// parameterless constructor has both lists empty, so Draw emits nothing.
    /// </summary>
    public class CMesh
    {
        /// <summary>
        /// One mesh object as parsed from an object chunk; arrays stay null until the matching mesh
        /// sub-chunk is seen.
        /// </summary>
        private struct SObject
        {
            /// <summary>
            /// Positions already converted by the vertex reader to this program's axis order; faces
            /// index into this array.
            /// </summary>
            public Vector3F[] VertexArray;
            /// <summary>
            /// Parallel to VertexArray, one normal per vertex, filled while the face list is
            /// parsed.
            /// </summary>
            public Vector3F[] NormalArray;
            /// <summary>
            /// Indexed by vertex index rather than by face corner, so Draw expects at least as many
            /// entries as the largest vertex index used.
            /// </summary>
            public Vector2F[] TextureCoordinatesArray;
            /// <summary>
            /// Each inner array holds exactly three vertex indices for one triangle, each checked
            /// to be below VertexArray.Length when read.
            /// </summary>
            public ushort[][] FaceArray;
            /// <summary>
            /// Index into mMaterialList, or -1 when no material chunk matched a parsed material;
            /// Draw skips Enable for -1.
            /// </summary>
            public int MaterialID;
            public string Name;

            /// <summary>
            /// Arrays start null and MaterialID at -1, which Draw and the face parser both test
            /// for.
            /// </summary>
            public SObject(string pName)
            {
                this.VertexArray = null;
                this.NormalArray = null;
                this.TextureCoordinatesArray = null;
                this.FaceArray = null;
                this.MaterialID = -1;
                this.Name = pName;
            }
        }

        /// <summary>
        /// A cursor over the file buffer: StartIndex is the absolute offset of a chunk header, and
        /// ID and Length are filled by Read from that offset.
        /// </summary>
        private struct SChunk
        {
            /// <summary>
            /// Chunk identifier, compared against EChunk values by casting; unknown IDs fall to
            /// each switch's default branch.
            /// </summary>
            public ushort ID;
            /// <summary>
            /// Total chunk size in bytes including the 6-byte header, so data starts at StartIndex
            /// + 6 and the next sibling at StartIndex + Length.
            /// </summary>
            public uint Length;
            /// <summary>
            /// Absolute byte offset into the whole file array, not relative to the parent chunk.
            /// </summary>
            public uint StartIndex;

            /// <summary>
            /// Only positions the cursor; ID and Length stay zero until Read is called.
            /// </summary>
            public SChunk(uint pStart)
            {
                ID = 0;
                Length = 0;
                StartIndex = pStart;
            }
            /// <summary>
            /// Reads the 2-byte ID and the 4-byte length that follows it, using BitConverter and
            /// therefore the host's byte order; throws if fewer than 6 bytes remain at StartIndex.
            /// </summary>
            public void Read(byte[] pArray)
            {
                ID = BitConverter.ToUInt16(pArray, (int)StartIndex);
                Length = BitConverter.ToUInt32(pArray, (int)StartIndex + 2);
            }
            /// <summary>
            /// Advances to the next sibling chunk; for example a chunk at offset 100 with Length 20
            /// moves the cursor to 120.
            /// </summary>
            public void Skip()
            {
                // A length below the 6-byte header would leave the cursor in place or move it too
                // little, so every loop that calls Skip could spin forever; throwing stops that.
                if (Length < 6)
                {
                    throw new Exception("Possible 3DS file corrupt");
                }
                // The checked block throws OverflowException if the uint offset would wrap past
                // its maximum instead of jumping back to the start of the buffer.
                StartIndex = checked(StartIndex + Length);
            }
            /// <summary>
            /// Reports whether the whole chunk, header plus data, ends within pRange bytes; callers
            /// pass the file array length.
            /// </summary>
            public bool IsValid(ulong pRange)
            {
                Console.WriteLine("Validating chunk");
                // Widening both operands to ulong keeps the sum from wrapping, so a huge Length
                // still compares as larger than the range.
                if ((ulong)StartIndex + (ulong)Length > pRange)
                {
                    return false;
                }
                return true;
            }
        }
        /// <summary>
        /// Chunk IDs as they appear in the file, cast directly from SChunk.ID; only some of them
        /// have handling branches below.
        /// </summary>
        private enum EChunk : ushort
        {
            // Generic chunks
            Invalid   = 0x00,
            /// <summary>
            /// ID required at offset 0 of the file; the constructor rejects any file whose first
            /// chunk has a different ID.
            /// </summary>
            Main      = 0x4D4D,
            Version   = 0x0002,
            Editor    = 0x3D3D,
            Editor_Config1 = 0x100,
            Editor_Config2 = 0x3D3E,
            Keyframer = 0xB000,
            Object    = 0x4000,
            Material  = 0xAFFF,
            // Object Chunks
            Object_Mesh = 0x4100,
            Object_Light = 0x4600,
            Object_Camera = 0x4700,
            Mesh_Vertices  = 0x4110,
            Mesh_Vertices_Flag = 0x4111,
            Mesh_Faces     = 0x4120,
            Mesh_Material  = 0x4130,
            Mesh_UV        = 0x4140,
            Mesh_Smooth_Group = 0x4150,
            Mesh_Trans_Matrix = 0x4160,
            Mesh_Color     = 0x4165,
            Mesh_Texture_Info = 0x4170,
            Camera_Cone    = 0x4710,
            Camera_Ranges  = 0x4720,
            Light_Spotlight = 0x4610,
            Light_Attenuate = 0x4625,
            // Material chunks
            Material_Float_Color = 0x0010,
            Material_24Bit_Color = 0x0011,
            Material_Name = 0xA000,
            Material_Ambient = 0xA010,
            Material_Diffuse = 0xA020,
            Material_Specular = 0xA030,
            Material_Shininess = 0xA040,
            Material_Shininess2_Strength = 0xA041,
            Material_Transparency = 0xA050,
            Material_Transparency_FallOff = 0xA052,
            Material_Reflect_Blur = 0xA053,
            Material_Texture_Map = 0xA200,
            Material_Self_Illumination = 0xA080,
            Material_Self_Illumination_Strength = 0xA084,
            Material_Wire = 0xA085,
            Material_Wire_Thickness = 0xA087,
            Material_Specular_Map = 0xA204,
            Material_Opacity_Map = 0xA210,
            Material_Reflection_Map = 0xA220,
            Material_Bump_Map = 0xA230,
            Material_Map_Filename = 0xA300,
        };

        
        /// <summary>
        /// Materials in the order their chunks were parsed; list positions are the MaterialID
        /// values stored in objects, so entries must not be reordered or removed.
        /// </summary>
        private List<CMaterial> mMaterialList = new List<CMaterial>();
        /// <summary>
        /// Only objects that contained a mesh chunk are added; light and camera objects never reach
        /// this list.
        /// </summary>
        private List<SObject> mChildObjectsList = new List<SObject>();
        /// <summary>
        /// Directory of the loaded file with its trailing separator, set by the filename
        /// constructor and prepended to texture file names.
        /// </summary>
        public string mFileDir = "";

        /// <summary>
        /// Walks the direct children of the root chunk between pStartIndex and pEndIndex, reading
        /// the version, descending into the editor block and skipping everything else.
        /// </summary>
        private void ProcessMainChunk(byte[] pArray, uint pStartIndex, uint pEndIndex)
        {
            uint aVersion = 0;

            // Starts at the first child, which lies just past the root chunk's 6-byte header as
            // passed in by the constructor.
            SChunk aChunk = new SChunk(pStartIndex);

            // Continues only while a full 6-byte header still fits before pEndIndex, that is
            // StartIndex <= pEndIndex - 6.
            while (aChunk.StartIndex < pEndIndex - 5)
            {
                aChunk.Read(pArray);

                switch ((EChunk)aChunk.ID)
                {
                    case EChunk.Version: // File version
                        // The version number is a 16-bit value read right after the version
                        // chunk's header.
                        aVersion = BitConverter.ToUInt16(pArray, (int)aChunk.StartIndex + 6);
                        // Versions 0 through 3 are accepted; any larger value aborts the whole
                        // load with an exception.
                        if (aVersion > 3)
                        {
                            throw new Exception("Version is greater than can be loaded");
                        }
                        aChunk.Skip();
                        break;
                    case EChunk.Editor:// Main 3D Data chunk
                        // Editor children begin right after the editor chunk's own header and end
                        // at its StartIndex + Length.
                        SChunk aEditorChunk = new SChunk(aChunk.StartIndex + 6);
                        // Same 6-byte-header rule as the outer loop, but bounded by the end of the
                        // editor chunk rather than the root.
                        while (aEditorChunk.StartIndex < aChunk.StartIndex + aChunk.Length - 5)
                        {
                            aEditorChunk.Read(pArray);

                            switch ((EChunk)aEditorChunk.ID)
                            {
                                case EChunk.Object:// Object block
                                    // The object's data range runs from just past its header to
                                    // the end of the chunk; the parsed object is appended to
                                    // mChildObjectsList by the callee.
                                    this.ProcessObjectChunk(pArray, aEditorChunk.StartIndex + 6, aEditorChunk.StartIndex + aEditorChunk.Length);
                                    aEditorChunk.Skip();
                                    break;
                                case EChunk.Material:// Material Block
                                    // Appends one CMaterial per material chunk, so the Nth
                                    // material chunk in the file becomes MaterialID N for objects
                                    // parsed later.
                                    this.ProcessMaterialChunk(pArray, aEditorChunk.StartIndex + 6, aEditorChunk.StartIndex + aEditorChunk.Length);
                                    aEditorChunk.Skip();
                                    break;
                                case EChunk.Editor_Config1:// Config 1
                                    Console.WriteLine("CHUNK_EDITOR_CONFIG1 not implemented");
                                    aEditorChunk.Skip();
                                    break;
                                case EChunk.Editor_Config2:// Config 2
                                    Console.WriteLine("CHUNK_EDITOR_CONFIG2 not implemented");
                                    aEditorChunk.Skip();
                                    break;
                                default:
                                    // Unrecognised editor children are logged and stepped over by
                                    // their declared length, so unknown data does not stop the
                                    // load.
                                    Console.WriteLine("UnknownChunk[{0}] in CHUNK_EDITOR,StartIndex[{1}],Length[{2}]", aEditorChunk.ID.ToString(), aEditorChunk.StartIndex, aEditorChunk.Length);
                                    aEditorChunk.Skip();
                                    break;
                            }//switch
                        }//while
                        // After the inner loop the outer cursor jumps over the whole editor chunk
                        // using its own length, regardless of where the inner cursor stopped.
                        aChunk.Skip();
                        break;
                    case EChunk.Keyframer:// Keyframer data
                        Console.WriteLine("CHUNK_KEYFRAMER not implemented");
                        aChunk.Skip();
                        break;
                    default:
                        Console.WriteLine("UnknownChunk[{0}] in Main chunk,StartIndex[{1}],Length[{2}]", aChunk.ID.ToString(), aChunk.StartIndex, aChunk.Length);
                        aChunk.Skip();
                        break;
                }//switch
            }//while
        }//void

        /// <summary>
        /// Parses one named object: a null-terminated name followed by sub-chunks, of which only
        /// mesh blocks are read into an SObject.
        /// </summary>
        private void ProcessObjectChunk(byte[] pArray, uint pStartIndex, uint pEndIndex)
        {
            //Get the name of the object
            String aObjName = "";
            // The name is read one byte per character until a zero byte; each byte becomes the
            // char with the same code point, so bytes above 127 map to Latin-1 characters.
            for (uint i = pStartIndex; pArray[i] != 0; i++)
            {
                aObjName += (char)pArray[i];
            }
            SObject aObject = new SObject(aObjName);

            // Sub-chunks begin after the name and its terminating zero; a name "Box" of 3
            // characters puts the first sub-chunk at pStartIndex + 4.
            SChunk aChunk = new SChunk(pStartIndex + (uint)aObjName.Length + 1);
            // Bounded by the end of the object chunk, with at least 6 bytes left for a header.
            while (aChunk.StartIndex < pEndIndex - 5)
            {
                aChunk.Read(pArray);

                switch ((EChunk)aChunk.ID)
                {
                    case EChunk.Object_Mesh:// Mesh block
                        // Mesh sub-chunks start right after the mesh chunk's header and run to its
                        // StartIndex + Length.
                        SChunk aMeshChunk = new SChunk(aChunk.StartIndex + 6);
                        while (aMeshChunk.StartIndex < aChunk.StartIndex + aChunk.Length - 5)
                        {
                            aMeshChunk.Read(pArray);

                            switch ((EChunk)aMeshChunk.ID)
                            {
                                case EChunk.Mesh_Vertices:// Point array
                                    // A 16-bit count follows the header, so a mesh has at most
                                    // 65535 vertices; the float triples begin two bytes later at
                                    // offset + 8.
                                    uint aVerticesCount = BitConverter.ToUInt16(pArray, (int)aMeshChunk.StartIndex + 6);
                                    aObject.VertexArray = new Vector3F[aVerticesCount];

                                    uint aVerticesStartIndex = aMeshChunk.StartIndex + 8;
                                    uint j = 0;
                                    // Each vertex is three 4-byte floats, so the loop ends at
                                    // StartIndex + 8 + 12 * count; for 100 vertices the last
                                    // vertex ends at StartIndex + 1208.
                                    while (aVerticesStartIndex < aMeshChunk.StartIndex + 8 + 4 * aVerticesCount * 3)
                                    {
                                        float aX = BitConverter.ToSingle(pArray, (int)aVerticesStartIndex);
                                        // The second file coordinate is negated before the axis
                                        // swap below.
                                        float aY = -BitConverter.ToSingle(pArray, (int)aVerticesStartIndex + 4);
                                        float aZ = BitConverter.ToSingle(pArray, (int)aVerticesStartIndex + 8);

                                        // Components are stored as (X, file Z, negated file Y); a
                                        // file point (1, 2, 3) becomes (1, 3, -2).
                                        aObject.VertexArray[j] = new Vector3F(aX, aZ, aY);

                                        aVerticesStartIndex += 12;
                                        j++;
                                    }
                                    aMeshChunk.Skip();
                                    break;
                                case EChunk.Mesh_Vertices_Flag:// Vertex identificators
                                    aMeshChunk.Skip();
                                    break;
                                case EChunk.Mesh_Faces:// Face array
                                    // Face records start after a 16-bit count; each record is 8
                                    // bytes, three 16-bit vertex indices and one 16-bit value that
                                    // is not read.
                                    uint aFacesCount = BitConverter.ToUInt16(pArray, (int)aMeshChunk.StartIndex + 6);
                                    aObject.FaceArray = new ushort[aFacesCount][];
                                    uint aFacesStartIndex = aMeshChunk.StartIndex + 8;
                                    uint j1 = 0;
                                    // The loop ends at StartIndex + 8 + 8 * count, for example
                                    // StartIndex + 88 for 10 faces.
                                    while (aFacesStartIndex < aMeshChunk.StartIndex + 8 + aFacesCount * 8)
                                    {
                                        // Only the first three 16-bit values of the 8-byte record
                                        // are kept as the triangle's corners.
                                        ushort[] aFacesArray = { BitConverter.ToUInt16(pArray, (int)aFacesStartIndex), BitConverter.ToUInt16(pArray, (int)aFacesStartIndex + 2), BitConverter.ToUInt16(pArray, (int)aFacesStartIndex + 4) };
                                        // Faces must come after the vertex list and name only
                                        // existing vertices; otherwise the load aborts, which
                                        // keeps Draw from indexing past VertexArray.
                                        if (aObject.VertexArray == null ||
                                            aFacesArray[0] >= aObject.VertexArray.Length ||
                                            aFacesArray[1] >= aObject.VertexArray.Length ||
                                            aFacesArray[2] >= aObject.VertexArray.Length)
                                        {
                                            throw new Exception("Possible 3DS file corrupt");
                                        }
                                        aObject.FaceArray[j1] = aFacesArray;

                                        aFacesStartIndex += 8;//Move to next face;
                                        j1++;//increment to next face
                                    }
                                    //Calculate normals here
                                    aObject.NormalArray = new Vector3F[aObject.VertexArray.Length];
                                    // Each face normal is the normalised cross product of edges
                                    // v1-v0 and v2-v0, so its direction follows the corner order
                                    // read from the file.
                                    for (uint i = 0; i < aFacesCount; i++)
                                    {
                                        Vector3F aVectorVec = new Vector3F(aObject.VertexArray[aObject.FaceArray[i][1]].X - aObject.VertexArray[aObject.FaceArray[i][0]].X, aObject.VertexArray[aObject.FaceArray[i][1]].Y - aObject.VertexArray[aObject.FaceArray[i][0]].Y, aObject.VertexArray[aObject.FaceArray[i][1]].Z - aObject.VertexArray[aObject.FaceArray[i][0]].Z);
                                        Vector3F aVectorVec1 = new Vector3F(aObject.VertexArray[aObject.FaceArray[i][2]].X - aObject.VertexArray[aObject.FaceArray[i][0]].X, aObject.VertexArray[aObject.FaceArray[i][2]].Y - aObject.VertexArray[aObject.FaceArray[i][0]].Y, aObject.VertexArray[aObject.FaceArray[i][2]].Z - aObject.VertexArray[aObject.FaceArray[i][0]].Z);
                                        // For corners (0,0,0), (1,0,0), (0,1,0) the edges are
                                        // (1,0,0) and (0,1,0) and the result is (0,0,1).
                                        Vector3F aTemp = Vector3F.CrossProduct(aVectorVec, aVectorVec1).Normalize();

                                        // The face normal is written to all three corners, so a
                                        // vertex shared by several faces keeps the normal of the
                                        // last face in the list that uses it.
                                        aObject.NormalArray[aObject.FaceArray[i][0]] = aTemp;
                                        aObject.NormalArray[aObject.FaceArray[i][1]] = aTemp;
                                        aObject.NormalArray[aObject.FaceArray[i][2]] = aTemp;
                                    }
                                    //Process Sub Chunks 
                                    SChunk aFaceSubChunk = new SChunk(aMeshChunk.StartIndex + 8 + (aFacesCount * 2) * 4);
                                    // Sub-chunks of the face chunk start after the face records,
                                    // at StartIndex + 8 + 8 * count, and end at the face chunk's
                                    // own end.
                                    while (aFaceSubChunk.StartIndex < aMeshChunk.StartIndex + aMeshChunk.Length - 5)
                                    {
                                        aFaceSubChunk.Read(pArray);
                                        switch ((EChunk)aFaceSubChunk.ID)
                                        {
                                            case EChunk.Mesh_Material:
                                                String aMaterialName = "";
                                                // The material name is null-terminated and read byte
                                                // by byte from just past the sub-chunk header.
                                                for (uint i = aFaceSubChunk.StartIndex + 6; pArray[i] != 0; i++)
                                                {
                                                    aMaterialName += (char)pArray[i];
                                                }
                                                // Linear search by exact name over materials parsed
                                                // so far; if none matches, MaterialID keeps its
                                                // previous value, -1 for a new object.
                                                for (int i = 0; i < mMaterialList.Count; i++)
                                                {
                                                    if (mMaterialList[i].Name == aMaterialName)
                                                    {
                                                        // Stops at the first match, so with duplicate
                                                        // material names the earliest parsed material wins.
                                                        aObject.MaterialID = i;
                                                        break;
                                                    }
                                                }
                                                aFaceSubChunk.Skip();
                                                break;
                                            case EChunk.Mesh_Smooth_Group:
                                                aFaceSubChunk.Skip();
                                                break;
                                            default:
                                                Console.WriteLine("UnknownChunk[{0}] in CHUNK_MESH_FACES,StartIndex[{1}],Length[{2}]", aFaceSubChunk.ID.ToString(), aFaceSubChunk.StartIndex, aFaceSubChunk.Length);
                                                aFaceSubChunk.Skip();
                                                break;
                                        }//switch
                                    }//while

                                    aMeshChunk.Skip();
                                    break;
                                case EChunk.Mesh_UV:// UV coordinate array
                                    // The UV count is a 16-bit value and the (U, V) float pairs
                                    // start at offset + 8.
                                    uint aUVCount = BitConverter.ToUInt16(pArray, (int)aMeshChunk.StartIndex + 6);
                                    aObject.TextureCoordinatesArray = new Vector2F[aUVCount];
                                    uint aUVStartIndex = aMeshChunk.StartIndex + 8;
                                    uint k = 0;
                                    // Each UV pair takes 8 bytes, so the loop ends at StartIndex +
                                    // 8 + 8 * count.
                                    while (aUVStartIndex < aMeshChunk.StartIndex + 8 + 4 * aUVCount * 2)
                                    {
                                        float aU = BitConverter.ToSingle(pArray, (int)aUVStartIndex);
                                        float aV = BitConverter.ToSingle(pArray, (int)aUVStartIndex + 4);
                                        // U and V are stored unchanged, with no flip or axis swap
                                        // like the one applied to vertices.
                                        aObject.TextureCoordinatesArray[k] = new Vector2F(aU, aV);
                                        aUVStartIndex += 8;
                                        k++;
                                    }
                                    aMeshChunk.Skip();
                                    break;
                                case EChunk.Mesh_Trans_Matrix:// Local transformation matrix, read but not applied
                                    // Four rows of three floats, 48 bytes starting at offset + 8;
                                    // the values are read into locals and the object is left
                                    // unchanged.
                                    uint aMatrixStartIndex = aMeshChunk.StartIndex + 8;
                                    for (int aRow = 0; aRow < 4; aRow++)
                                    {
                                        float aM1 = BitConverter.ToSingle(pArray, (int)aMatrixStartIndex);
                                        float aM2 = BitConverter.ToSingle(pArray, (int)aMatrixStartIndex + 4);
                                        float aM3 = BitConverter.ToSingle(pArray, (int)aMatrixStartIndex + 8);
                                        aMatrixStartIndex += 12;
                                    }
                                    aMeshChunk.Skip();
                                    break;
                                case EChunk.Mesh_Color:
                                    Console.WriteLine("CHUNK_MESH_COLOR not implemented yet");
                                    aMeshChunk.Skip();
                                    break;
                                case EChunk.Mesh_Texture_Info:
                                    Console.WriteLine("CHUNK_MESH_TEXTURE_INFO not implemented yet");
                                    aMeshChunk.Skip();
                                    break;
                                default:
                                    // For an unknown mesh sub-chunk, a header whose declared end
                                    // lies within the file is skipped normally.
                                    if (aMeshChunk.IsValid((ulong)pArray.Length))
                                    {
                                        Console.WriteLine("UnknownChunk[{0}] in CHUNK_OBJECT_MESH,StartIndex[{1}],Length[{2}]", aMeshChunk.ID.ToString(), aMeshChunk.StartIndex, aMeshChunk.Length);
                                        aMeshChunk.Skip();
                                    }
                                    else
                                        aMeshChunk.StartIndex = aMeshChunk.StartIndex + 1;
                                    break;
                            }//switch
                        }//while
                        // The object is stored only when its mesh chunk is parsed, after all mesh
                        // sub-chunks have been read.
                        mChildObjectsList.Add(aObject);
                        aChunk.Skip();
                        break;
                    case EChunk.Object_Light: // Light block
                        Console.WriteLine("CHUNK_OBJECT_LIGHT not implemented yet");
                        aChunk.Skip();
                        break;
                    case EChunk.Object_Camera: // Camera block
                        Console.WriteLine("CHUNK_OBJECT_LIGHT not implemented yet");
                        aChunk.Skip();
                        break;
                    default:
                        Console.WriteLine("UnknownChunk[{0}],StartIndex[{1}],Length[{2}]", aChunk.ID.ToString(), aChunk.StartIndex, aChunk.Length);
                        // A plausible length is skipped over; otherwise the cursor moves forward
                        // one byte and the loop reads a header again at the next offset.
                        if (aChunk.IsValid((ulong)pArray.Length))
                            aChunk.Skip();
                        else
                            aChunk.StartIndex = aChunk.StartIndex + 1;
                        break;
                }//switch
            }//while
        }//void

        /// <summary>
        /// Collects one material's name, colours, strengths and diffuse texture from the sub-chunks
        /// in the given range, then appends it to mMaterialList.
        /// </summary>
        private void ProcessMaterialChunk(byte[] pArray, uint pStartIndex, uint pEndIndex)
        {
            // The material is added even if no name chunk was found, so it still takes a list
            // index but cannot be matched by name.
            CMaterial aMaterial = new CMaterial();
            SChunk aChunk = new SChunk(pStartIndex);
            // Same rule as the other chunk loops: continue while a full 6-byte header fits before
            // pEndIndex.
            while (aChunk.StartIndex < pEndIndex - 5)
            {
                aChunk.Read(pArray);
                switch ((EChunk)aChunk.ID)
                {
                    case EChunk.Material_Name: // Material name
                        aMaterial.Name = "";
                        // The null-terminated name starts right after the 6-byte header and is
                        // compared by exact string equality when objects look up materials.
                        for (uint i = aChunk.StartIndex + 6; pArray[i] != 0; i++)
                        {
                            aMaterial.Name += (char)pArray[i];
                        }
                        Console.WriteLine("Found material - {0}", aMaterial.Name);
                        aChunk.Skip();
                        break;
                    case EChunk.Material_Ambient: // Ambient color
                        // Colour chunks hold their value in a child chunk, either float or 24-bit,
                        // so a nested cursor scans from just past the parent header.
                        SChunk aAmbSubChunk = new SChunk(aChunk.StartIndex + 6);
                        while (aAmbSubChunk.StartIndex < aChunk.StartIndex + aChunk.Length - 5)
                        {
                            aAmbSubChunk.Read(pArray);
                            switch ((EChunk)aAmbSubChunk.ID)
                            {
                                case EChunk.Material_Float_Color:
                                    // A float colour is three 4-byte values starting after the
                                    // child header, at offsets +6, +10 and +14.
                                    float r = BitConverter.ToSingle(pArray, (int)aAmbSubChunk.StartIndex + 6);
                                    float g = BitConverter.ToSingle(pArray, (int)aAmbSubChunk.StartIndex + 6 + 4);
                                    float b = BitConverter.ToSingle(pArray, (int)aAmbSubChunk.StartIndex + 6 + 8);
                                    aMaterial.Ambient = new SColor(r, g, b);
                                    Console.WriteLine("Material ambient(float) - {0}, {1}, {2}", r, g, b);
                                    aAmbSubChunk.Skip();
                                    break;
                                case EChunk.Material_24Bit_Color:
                                    // A 24-bit colour is three single bytes at offsets +6, +7 and
                                    // +8 of the child chunk.
                                    byte r1 = pArray[aAmbSubChunk.StartIndex + 6];
                                    byte g1 = pArray[aAmbSubChunk.StartIndex + 7];
                                    byte b1 = pArray[aAmbSubChunk.StartIndex + 8];
                                    aMaterial.Ambient = new SColor(r1, g1, b1);
                                    Console.WriteLine("Material ambient(byte) - {0}, {1}, {2}", r1, g1, b1);
                                    aAmbSubChunk.Skip();
                                    break;
                                default:
                                    aAmbSubChunk.Skip();
                                    break;
                            }//switch
                        }
                        aChunk.Skip();
                        break;
                    case EChunk.Material_Diffuse: // Diffuse color
                        SChunk aDiffSubChunk = new SChunk(aChunk.StartIndex + 6);
                        while (aDiffSubChunk.StartIndex < aChunk.StartIndex + aChunk.Length - 5)
                        {
                            aDiffSubChunk.Read(pArray);
                            switch ((EChunk)aDiffSubChunk.ID)
                            {
                                case EChunk.Material_Float_Color:
                                    float r = BitConverter.ToSingle(pArray, (int)aDiffSubChunk.StartIndex + 6);
                                    float g = BitConverter.ToSingle(pArray, (int)aDiffSubChunk.StartIndex + 6 + 4);
                                    float b = BitConverter.ToSingle(pArray, (int)aDiffSubChunk.StartIndex + 6 + 8);
                                    aMaterial.Diffuse = new SColor(r, g, b);
                                    Console.WriteLine("Material diffuse(float) - {0}, {1}, {2}", r, g, b);
                                    aDiffSubChunk.Skip();
                                    break;
                                case EChunk.Material_24Bit_Color:
                                    byte r1 = pArray[aDiffSubChunk.StartIndex + 6];
                                    byte g1 = pArray[aDiffSubChunk.StartIndex + 7];
                                    byte b1 = pArray[aDiffSubChunk.StartIndex + 8];
                                    aMaterial.Diffuse = new SColor(r1, g1, b1);
                                    Console.WriteLine("Material diffuse(float) - {0}, {1}, {2}", r1, g1, b1);
                                    aDiffSubChunk.Skip();
                                    break;
                                default:
                                    aDiffSubChunk.Skip();
                                    break;
                            }//switch
                        }
                        aChunk.Skip();
                        break;
                    case EChunk.Material_Specular: // Specular color
                        SChunk aSpecSubChunk = new SChunk(aChunk.StartIndex + 6);
                        while (aSpecSubChunk.StartIndex < aChunk.StartIndex + aChunk.Length - 5)
                        {
                            aSpecSubChunk.Read(pArray);
                            switch ((EChunk)aSpecSubChunk.ID)
                            {
                                case EChunk.Material_Float_Color:
                                    float r = BitConverter.ToSingle(pArray, (int)aSpecSubChunk.StartIndex + 6);
                                    float g = BitConverter.ToSingle(pArray, (int)aSpecSubChunk.StartIndex + 6 + 4);
                                    float b = BitConverter.ToSingle(pArray, (int)aSpecSubChunk.StartIndex + 6 + 8);
                                    aMaterial.Specular = new SColor(r, g, b);
                                    Console.WriteLine("Material specular(float) - {0}, {1}, {2}", r, g, b);
                                    aSpecSubChunk.Skip();
                                    break;
                                case EChunk.Material_24Bit_Color:
                                    byte r1 = pArray[aSpecSubChunk.StartIndex + 6];
                                    byte g1 = pArray[aSpecSubChunk.StartIndex + 7];
                                    byte b1 = pArray[aSpecSubChunk.StartIndex + 8];
                                    aMaterial.Specular = new SColor(r1, g1, b1);
                                    Console.WriteLine("Material specular(float) - {0}, {1}, {2}", r1, g1, b1);
                                    aSpecSubChunk.Skip();
                                    break;
                                default:
                                    aSpecSubChunk.Skip();
                                    break;
                            }//switch
                        }
                        aChunk.Skip();
                        break;
                    case EChunk.Material_Shininess: // Shininess
                        SChunk aShinSubChunk = new SChunk(aChunk.StartIndex + 6);
                        while (aShinSubChunk.StartIndex < aChunk.StartIndex + aChunk.Length - 5)
                        {
                            aShinSubChunk.Read(pArray);
                            switch ((EChunk)aShinSubChunk.ID)
                            {
                                case EChunk.Material_Float_Color:
                                    float r = BitConverter.ToSingle(pArray, (int)aShinSubChunk.StartIndex + 6);
                                    float g = BitConverter.ToSingle(pArray, (int)aShinSubChunk.StartIndex + 6 + 4);
                                    float b = BitConverter.ToSingle(pArray, (int)aShinSubChunk.StartIndex + 6 + 8);
                                    aMaterial.Shininess = new SColor(r, g, b);
                                    aShinSubChunk.Skip();
                                    break;
                                case EChunk.Material_24Bit_Color:

                                    byte r1 = pArray[aShinSubChunk.StartIndex + 6];
                                    byte g1 = pArray[aShinSubChunk.StartIndex + 7];
                                    byte b1 = pArray[aShinSubChunk.StartIndex + 8];
                                    aMaterial.Shininess = new SColor(r1, g1, b1);
                                    aShinSubChunk.Skip();
                                    break;
                                default:
                                    aShinSubChunk.Skip();
                                    break;
                            }//switch
                        }
                        aChunk.Skip();
                        break;
                    case EChunk.Material_Shininess2_Strength: // Shininess strength
                        // Offset 12 skips the 6-byte header of this chunk and the 6-byte header of
                        // its first child, then reads that child's 16-bit value.
                        aMaterial.ShininessStrength = BitConverter.ToUInt16(pArray, (int)aChunk.StartIndex + 12);
                        aChunk.Skip();
                        break;
                    case EChunk.Material_Transparency: // Tranparency
                        // Read like the strength above: the first 16-bit value of the first child
                        // chunk at offset 12.
                        aMaterial.Transparency = BitConverter.ToUInt16(pArray, (int)aChunk.StartIndex + 12);
                        aChunk.Skip();
                        break;
                    case EChunk.Material_Transparency_FallOff: // Transparency falloff
                        aMaterial.TransparencyFallOff = BitConverter.ToUInt16(pArray, (int)aChunk.StartIndex + 12);
                        aChunk.Skip();
                        break;
                    case EChunk.Material_Self_Illumination: // Self illumination
                        // Self illumination is read like the other colour blocks, taking either a
                        // float or a 24-bit child colour.
                        SChunk aSIllumChunk = new SChunk(aChunk.StartIndex + 6);
                        while (aSIllumChunk.StartIndex < aChunk.StartIndex + aChunk.Length - 5)
                        {
                            aSIllumChunk.Read(pArray);
                            switch ((EChunk)aSIllumChunk.ID)
                            {
                                case EChunk.Material_Float_Color:
                                    float r = BitConverter.ToSingle(pArray, (int)aSIllumChunk.StartIndex + 6);
                                    float g = BitConverter.ToSingle(pArray, (int)aSIllumChunk.StartIndex + 6 + 4);
                                    float b = BitConverter.ToSingle(pArray, (int)aSIllumChunk.StartIndex + 6 + 8);
                                    aMaterial.SelfIllumination = new SColor(r, g, b);
                                    aSIllumChunk.Skip();
                                    break;
                                case EChunk.Material_24Bit_Color:
                                    byte r1 = pArray[aSIllumChunk.StartIndex + 6];
                                    byte g1 = pArray[aSIllumChunk.StartIndex + 7];
                                    byte b1 = pArray[aSIllumChunk.StartIndex + 8];
                                    aMaterial.SelfIllumination = new SColor(r1, g1, b1);
                                    aSIllumChunk.Skip();
                                    break;
                                default:
                                    aSIllumChunk.Skip();
                                    break;
                            }//switch
                        }
                        aChunk.Skip();
                        break;
                    case EChunk.Material_Self_Illumination_Strength: // Self illumination strength
                        aMaterial.SelfIlluminationStrength = BitConverter.ToUInt16(pArray, (int)aChunk.StartIndex + 12);
                        aChunk.Skip();
                        break;
                    case EChunk.Material_Texture_Map: // Texture map
                        // Texture map children are scanned for the file name chunk; other children
                        // are logged and skipped.
                        SChunk aTextMapChunk = new SChunk(aChunk.StartIndex + 6);
                        while (aTextMapChunk.StartIndex < aChunk.StartIndex + aChunk.Length - 5)
                        {
                            aTextMapChunk.Read(pArray);
                            switch ((EChunk)aTextMapChunk.ID)
                            {
                                case EChunk.Material_Map_Filename:
                                    String aString = "";
                                    // The texture file name is null-terminated and is resolved
                                    // relative to mFileDir, the directory of the model file.
                                    for (uint i = aTextMapChunk.StartIndex + 6; pArray[i] != 0; i++)
                                    {
                                        aString += (char)pArray[i];
                                    }
                                    try
                                    {
                                        // The Texture object is assigned before Load runs, so a
                                        // failed load must reset it, as the catch does.
                                        aMaterial.Maps.Diffuse.Texture = new Texture();
                                        aMaterial.Maps.Diffuse.Texture.Load(mFileDir + aString,
                                                            Texture.Border.Repeat,
                                                            Texture.OperationMode.Replace);
                                    }
                                    catch (System.Exception e)
                                    {
                                        // Any load failure leaves the material without a diffuse
                                        // texture and parsing continues with the next chunk.
                                        aMaterial.Maps.Diffuse.Texture = null;
                                        Console.WriteLine("Exception when opening file {0}, {1}", aString, e.ToString());
                                    }
                                    aTextMapChunk.Skip();
                                    break;
                                default:
                                    Console.WriteLine("UnknownChunk[{0}] in Texture chunk,StartIndex[{1}],Length[{2}]", aTextMapChunk.ID.ToString(), aTextMapChunk.StartIndex, aTextMapChunk.Length);
                                    aTextMapChunk.Skip();
                                    break;
                            }//switch
                        }//while
                        aChunk.Skip();
                        break;
                    case EChunk.Material_Reflection_Map:
                        Console.WriteLine("MAT_REFLECTION_MAP not implemented yet");
                        aChunk.Skip();
                        break;
                    case EChunk.Material_Wire_Thickness:
                        aChunk.Skip();// Do not load rendering data
                        break;
                    default:
                        Console.WriteLine("UnknownChunk[{0}] in Material chunk,StartIndex[{1}],Length[{2}]", aChunk.ID.ToString(), aChunk.StartIndex, aChunk.Length);
                        aChunk.Skip();
                        break;
                }//switch
            }//while  
            // Appending after the loop means the material's index equals the number of material
            // chunks parsed before it.
            mMaterialList.Add(aMaterial);                
        }//void

        /// <summary>
        /// Leaves both lists empty and mFileDir as an empty string.
        /// </summary>
        public CMesh()
        {

        }

        /// <summary>
        /// Constructor that loads a 3DS file.
        /// </summary>
        /// <param name="pFilename">Filename to be opened.</param>
        public CMesh(String pFilename)
        {
            // Both separators are searched so paths with either backslashes or forward slashes
            // work.
            int aBslash = -1;
            int aFslash = -1;

            aBslash = pFilename.LastIndexOf('\\');
            aFslash = pFilename.LastIndexOf('/');

            // A name without any separator is rejected, so callers must pass a path containing a
            // directory part, even a relative one such as "./model.3ds".
            if (aBslash < 0 && aFslash < 0)
            {
                throw new Exception("Incorrect file name");
            }//if

            // Uses whichever separator occurs last; for "C:\data/models/a.3ds" the forward slash
            // at index 14 wins over the backslash at index 2.
            if (aBslash < aFslash)
                aBslash = aFslash;

            // Keeps the separator, so "models/a.3ds" yields "models/" and texture names can be
            // appended directly.
            mFileDir = pFilename.Substring(0, aBslash + 1);

            // Throws if the file cannot be opened; no parsing happens in that case.
            FileStream aFile = File.OpenRead(pFilename);
            BinaryReader aBr = new BinaryReader(aFile);
            FileInfo aFoInfo = new FileInfo(pFilename);
            long aLFLen = aFoInfo.Length;
            byte[] aBArr = new byte[aLFLen];
            // The whole file is read into one array, and every chunk offset below is an absolute
            // index into it.
            aBr.Read(aBArr, 0, (int)aLFLen);

            // The root chunk header sits at offset 0 of the file.
            SChunk PriChunk = new SChunk(0);
            PriChunk.Read(aBArr);//main priChunk

            // The root chunk must carry the Main ID and must not claim more bytes than the file
            // has; after both checks, parsing starts just past its 6-byte header and stops at the
            // root chunk's declared end.
            if (PriChunk.ID != (ushort)EChunk.Main)
            {
                throw new Exception("File not in 3DS format");
            }
            else if (PriChunk.Length > aLFLen)
            {
                throw new Exception("Possible 3DS file corrupt");
            }

            //Once we have read the 3DS header, process the file                
            this.ProcessMainChunk(aBArr, PriChunk.StartIndex + 6, PriChunk.StartIndex + PriChunk.Length);//start processing chunks
        }//constructor
        
        /// <summary>
        /// Emits every stored object as triangles using the current OpenGL context, so it must be
        /// called while a context is current, typically inside a render pass.
        /// </summary>
        public void Draw()
        {
            for (int i = 0; i < mChildObjectsList.Count; i++)
            {
                // A MaterialID of -1 skips Enable, leaving whatever material state was set before
                // unchanged for this object.
                if (mChildObjectsList[i].MaterialID >= 0)
                {
                    mMaterialList[mChildObjectsList[i].MaterialID].Enable();
                }
                // One glBegin/glEnd pair per object, with three vertices per face, so GL receives
                // exactly 3 * FaceArray.Length vertices for each object.
                Gl.glBegin(Gl.GL_TRIANGLES);
                // An object with no face chunk has a null FaceArray and draws no triangles, though
                // its glBegin and glEnd still run.
                for (int j = 0; mChildObjectsList[i].FaceArray != null && j < mChildObjectsList[i].FaceArray.Length; j++)
                {
                    // Texture coordinates are sent only when the object had a UV chunk; each
                    // corner's coordinate is looked up by its vertex index.
                    if (mChildObjectsList[i].TextureCoordinatesArray != null)
                    {
                        Gl.glTexCoord2f(mChildObjectsList[i].TextureCoordinatesArray[mChildObjectsList[i].FaceArray[j][0]].X, mChildObjectsList[i].TextureCoordinatesArray[mChildObjectsList[i].FaceArray[j][0]].Y);
                        Gl.glNormal3f(mChildObjectsList[i].NormalArray[mChildObjectsList[i].FaceArray[j][0]].X, mChildObjectsList[i].NormalArray[mChildObjectsList[i].FaceArray[j][0]].Y, mChildObjectsList[i].NormalArray[mChildObjectsList[i].FaceArray[j][0]].Z);
                        Gl.glVertex3f(mChildObjectsList[i].VertexArray[mChildObjectsList[i].FaceArray[j][0]].X, mChildObjectsList[i].VertexArray[mChildObjectsList[i].FaceArray[j][0]].Y, mChildObjectsList[i].VertexArray[mChildObjectsList[i].FaceArray[j][0]].Z);
                        Gl.glTexCoord2f(mChildObjectsList[i].TextureCoordinatesArray[mChildObjectsList[i].FaceArray[j][1]].X, mChildObjectsList[i].TextureCoordinatesArray[mChildObjectsList[i].FaceArray[j][1]].Y);
                        Gl.glNormal3f(mChildObjectsList[i].NormalArray[mChildObjectsList[i].FaceArray[j][1]].X, mChildObjectsList[i].NormalArray[mChildObjectsList[i].FaceArray[j][1]].Y, mChildObjectsList[i].NormalArray[mChildObjectsList[i].FaceArray[j][1]].Z);
                        Gl.glVertex3f(mChildObjectsList[i].VertexArray[mChildObjectsList[i].FaceArray[j][1]].X, mChildObjectsList[i].VertexArray[mChildObjectsList[i].FaceArray[j][1]].Y, mChildObjectsList[i].VertexArray[mChildObjectsList[i].FaceArray[j][1]].Z);
                        Gl.glTexCoord2f(mChildObjectsList[i].TextureCoordinatesArray[mChildObjectsList[i].FaceArray[j][2]].X, mChildObjectsList[i].TextureCoordinatesArray[mChildObjectsList[i].FaceArray[j][2]].Y);
                        Gl.glNormal3f(mChildObjectsList[i].NormalArray[mChildObjectsList[i].FaceArray[j][2]].X, mChildObjectsList[i].NormalArray[mChildObjectsList[i].FaceArray[j][2]].Y, mChildObjectsList[i].NormalArray[mChildObjectsList[i].FaceArray[j][2]].Z);
                        Gl.glVertex3f(mChildObjectsList[i].VertexArray[mChildObjectsList[i].FaceArray[j][2]].X, mChildObjectsList[i].VertexArray[mChildObjectsList[i].FaceArray[j][2]].Y, mChildObjectsList[i].VertexArray[mChildObjectsList[i].FaceArray[j][2]].Z);
                    }
                    else
                    {
                        // Without UVs each corner sends only its normal and position, normal first
                        // so it applies to the vertex that follows.
                        Gl.glNormal3f(mChildObjectsList[i].NormalArray[mChildObjectsList[i].FaceArray[j][0]].X, mChildObjectsList[i].NormalArray[mChildObjectsList[i].FaceArray[j][0]].Y, mChildObjectsList[i].NormalArray[mChildObjectsList[i].FaceArray[j][0]].Z);
                        Gl.glVertex3f(mChildObjectsList[i].VertexArray[mChildObjectsList[i].FaceArray[j][0]].X, mChildObjectsList[i].VertexArray[mChildObjectsList[i].FaceArray[j][0]].Y, mChildObjectsList[i].VertexArray[mChildObjectsList[i].FaceArray[j][0]].Z);
                        Gl.glNormal3f(mChildObjectsList[i].NormalArray[mChildObjectsList[i].FaceArray[j][1]].X, mChildObjectsList[i].NormalArray[mChildObjectsList[i].FaceArray[j][1]].Y, mChildObjectsList[i].NormalArray[mChildObjectsList[i].FaceArray[j][1]].Z);
                        Gl.glVertex3f(mChildObjectsList[i].VertexArray[mChildObjectsList[i].FaceArray[j][1]].X, mChildObjectsList[i].VertexArray[mChildObjectsList[i].FaceArray[j][1]].Y, mChildObjectsList[i].VertexArray[mChildObjectsList[i].FaceArray[j][1]].Z);
                        Gl.glNormal3f(mChildObjectsList[i].NormalArray[mChildObjectsList[i].FaceArray[j][2]].X, mChildObjectsList[i].NormalArray[mChildObjectsList[i].FaceArray[j][2]].Y, mChildObjectsList[i].NormalArray[mChildObjectsList[i].FaceArray[j][2]].Z);
                        Gl.glVertex3f(mChildObjectsList[i].VertexArray[mChildObjectsList[i].FaceArray[j][2]].X, mChildObjectsList[i].VertexArray[mChildObjectsList[i].FaceArray[j][2]].Y, mChildObjectsList[i].VertexArray[mChildObjectsList[i].FaceArray[j][2]].Z);                        
                    }//else
                }
                // Closes the triangle batch for this object before moving to the next object's
                // material.
                Gl.glEnd();
            }
        }//void
    }//class
}//namespace
