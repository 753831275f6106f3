// Stand-in for the Unity editor (UnityEngine part): Mesh, read from Wavefront .obj text by the own Mesh.load_obj.
// .obj rules: `v x y z` positions; `vt u v` = UV channel 0; `vt1 u v` (not standard .obj, this stand-in's own
// element) = UV channel 1, indexed by the same face index as `vt`; `f a/ta[/na] ...` faces (1-based or negative
// indices; normals ignored); `l a b ...` polylines; each `g` or `usemtl` starts a new submesh once the current one
// holds elements. A submesh of only 4-vertex faces has Quads topology, one of only lines Lines (each segment a
// pair of indices), any other Triangles (quads and larger polygons split as fans). Each distinct v/vt pair of
// the file becomes one mesh vertex, so submesh indices refer to the whole mesh's vertex list, as in Unity.
using System;
using System.Collections.Generic;
using System.Globalization;
using UnityEngine.Rendering;

namespace UnityEngine {
    public class Mesh : Object {
        Vector3[] positions = Array.Empty<Vector3>();
        readonly List<Vector2>[] uvs = new List<Vector2>[8];
        readonly List<(int[] indices, MeshTopology topology)> submeshes = new();

        public int subMeshCount => submeshes.Count;
        public int[] GetIndices(int submesh) => (int[])submesh_at(submesh).indices.Clone();
        public MeshTopology GetTopology(int submesh) => submesh_at(submesh).topology;

        (int[] indices, MeshTopology topology) submesh_at(int submesh) {
            if (submesh < 0 || submesh >= submeshes.Count) throw new IndexOutOfRangeException($"Specified sub mesh ({submesh}) is out of range. Must be greater or equal to 0 and less than subMeshCount ({submeshes.Count}).");
            return submeshes[submesh];
        }

        public void GetUVs(int channel, List<Vector2> uvs) {
            if (channel < 0 || channel > 7) throw new ArgumentOutOfRangeException(nameof(channel), "The uv index is invalid. Must be in the range 0 to 7.");
            uvs.Clear();
            if (this.uvs[channel] != null) uvs.AddRange(this.uvs[channel]);
        }

        public bool HasVertexAttribute(VertexAttribute attr) =>
            attr == VertexAttribute.Position ? positions.Length > 0
            : attr >= VertexAttribute.TexCoord0 && attr <= VertexAttribute.TexCoord7 && uvs[attr - VertexAttribute.TexCoord0] != null;

        /// <summary>Own: builds a mesh from .obj text (rules in the file header).</summary>
        public static Mesh load_obj(string text) {
            var v = new List<Vector3>();
            var vt = new List<Vector2>[] { new(), new() };
            var keys = new Dictionary<(int, int), int>();
            var vertex_list = new List<(int v, int t)>();
            var groups = new List<(List<int[]> faces, List<int[]> lines)>();
            (List<int[]> faces, List<int[]> lines) cur = (new(), new());
            groups.Add(cur);
            int line_no = 0;
            foreach (var raw in text.Split('\n')) {
                line_no++;
                var p = raw.Split('#')[0].Split((char[])null, StringSplitOptions.RemoveEmptyEntries);
                if (p.Length == 0) continue;
                float num(int i) => float.Parse(p[i], NumberStyles.Float, CultureInfo.InvariantCulture);
                int idx(string s, int count) {
                    int i = int.Parse(s, CultureInfo.InvariantCulture);
                    i = i < 0 ? count + i : i - 1;
                    if (i < 0 || i >= count) throw new FormatException($"obj line {line_no}: index {s} out of range");
                    return i;
                }
                int[] refs() {
                    var r = new int[p.Length - 1];
                    for (int k = 1; k < p.Length; k++) {
                        var parts = p[k].Split('/');
                        int pos = idx(parts[0], v.Count), tex = parts.Length > 1 && parts[1] != "" ? idx(parts[1], Math.Max(vt[0].Count, vt[1].Count)) : -1;
                        if (!keys.TryGetValue((pos, tex), out r[k - 1])) {
                            r[k - 1] = keys[(pos, tex)] = vertex_list.Count;
                            vertex_list.Add((pos, tex));
                        }
                    }
                    return r;
                }
                switch (p[0]) {
                    case "v": v.Add(new Vector3(num(1), num(2), p.Length > 3 ? num(3) : 0)); break;
                    case "vt": vt[0].Add(new Vector2(num(1), p.Length > 2 ? num(2) : 0)); break;
                    case "vt1": vt[1].Add(new Vector2(num(1), p.Length > 2 ? num(2) : 0)); break;
                    case "f":
                        if (p.Length < 4) throw new FormatException($"obj line {line_no}: a face needs 3 vertices");
                        cur.faces.Add(refs());
                        break;
                    case "l":
                        if (p.Length < 3) throw new FormatException($"obj line {line_no}: a line needs 2 vertices");
                        cur.lines.Add(refs());
                        break;
                    case "g": case "usemtl":
                        if (cur.faces.Count + cur.lines.Count > 0) groups.Add(cur = (new(), new()));
                        break;
                }
            }
            var mesh = new Mesh();
            mesh.positions = vertex_list.ConvertAll(e => v[e.v]).ToArray();
            for (int ch = 0; ch < 2; ch++)
                if (vt[ch].Count > 0) mesh.uvs[ch] = vertex_list.ConvertAll(e => e.t >= 0 && e.t < vt[ch].Count ? vt[ch][e.t] : Vector2.zero);
            foreach (var (faces, lines) in groups) {
                if (faces.Count + lines.Count == 0) continue;
                if (faces.Count > 0 && lines.Count > 0) throw new FormatException("obj: a group mixes faces and lines");
                var indices = new List<int>();
                MeshTopology topology;
                if (lines.Count > 0) {
                    topology = MeshTopology.Lines;
                    foreach (var l in lines)
                        for (int k = 0; k + 1 < l.Length; k++) { indices.Add(l[k]); indices.Add(l[k + 1]); }
                } else if (faces.TrueForAll(f => f.Length == 4)) {
                    topology = MeshTopology.Quads;
                    foreach (var f in faces) indices.AddRange(f);
                } else {
                    topology = MeshTopology.Triangles;
                    foreach (var f in faces)
                        for (int k = 1; k + 1 < f.Length; k++) { indices.Add(f[0]); indices.Add(f[k]); indices.Add(f[k + 1]); }
                }
                mesh.submeshes.Add((indices.ToArray(), topology));
            }
            return mesh;
        }
    }
}
