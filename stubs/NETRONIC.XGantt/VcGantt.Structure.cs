// Stand-in for the Gantt chart control NETRONIC.XGantt: written from the program's callers.
// The rows of the chart: each grouping level takes a node field (group, then sub-group); the groups
// come from the records of the level's table and from the nodes' values, in the order the records give.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;

namespace NETRONIC.XGantt
{
    public partial class VcGantt
    {
        /// <summary>One row of the chart: a group and the nodes drawn in it.</summary>
        internal class Ligne
        {
            public VcGroup Groupe;
            public List<VcNode> Noeuds = new List<VcNode>();
        }

        private readonly Dictionary<string, VcGroup> _groupes = new Dictionary<string, VcGroup>();
        private List<VcGroup> _racines = new List<VcGroup>();
        private List<Ligne> _lignes = new List<Ligne>();
        private readonly Dictionary<VcNode, VcGroup> _groupeParNoeud = new Dictionary<VcNode, VcGroup>();
        private readonly Dictionary<VcNode, int> _ligneParNoeud = new Dictionary<VcNode, int>();
        private bool _structureAJour;

        internal List<VcGroup> Structure()
        {
            if (!_structureAJour) Construire();
            return _racines;
        }

        internal List<Ligne> Lignes()
        {
            if (!_structureAJour) Construire();
            return _lignes;
        }

        internal VcGroup GroupeDuNoeud(VcNode noeud)
        {
            if (!_structureAJour) Construire();
            return _groupeParNoeud.TryGetValue(noeud, out VcGroup g) ? g : null;
        }

        /// <summary>The group of that level and key under its parent, kept from one build to the next so it keeps its state.</summary>
        private VcGroup Groupe(VcGroup parent, short niveau, string id)
        {
            string cle = niveau + "\u0001" + (parent?.ID ?? "") + "\u0001" + id;
            if (!_groupes.TryGetValue(cle, out VcGroup g))
                _groupes[cle] = g = new VcGroup(this, parent, niveau, id);
            return g;
        }

        private void Construire()
        {
            _structureAJour = true;
            foreach (VcGroup g in _groupes.Values)
            {
                g.SousGroupes.Clear();
                g.Noeuds.Clear();
                g.Record = null;
            }
            _groupeParNoeud.Clear();
            var racines = new List<VcGroup>();
            List<VcConfigurationStorage.NiveauGroupement> niveaux = _configuration.Groupements;
            var parNiveau = new List<Dictionary<string, VcGroup>>();
            for (int n = 0; n < niveaux.Count; n++) parNiveau.Add(new Dictionary<string, VcGroup>());

            VcGroup Assurer(int n, VcGroup parent, string id, VcDataRecord rec)
            {
                if (parNiveau[n].TryGetValue(id, out VcGroup existant))
                {
                    if (rec != null && existant.Record == null) { existant.Record = rec; existant.Ordre = OrdreDe(rec); }
                    return existant;
                }
                VcGroup g = Groupe(parent, (short)n, id);
                g.Record = rec;
                g.Ordre = rec == null ? null : OrdreDe(rec);
                parNiveau[n][id] = g;
                if (parent == null) racines.Add(g); else parent.SousGroupes.Add(g);
                return g;
            }

            // The groups that the level tables hold, each under the parent its record names.
            for (int n = 0; n < niveaux.Count; n++)
            {
                VcDataTable table = DataTableCollection.DataTableByName(niveaux[n].Table);
                foreach (VcDataRecord rec in table.Collection.Enregistrements)
                {
                    VcGroup parent = null;
                    if (n > 0)
                    {
                        int champParent = table.Definition.ChampParent;
                        string idParent = champParent >= 0 ? CleTexte.De(rec.get_DataField(champParent)) : "";
                        if (n == 1) parent = Assurer(0, null, idParent, null);
                        else if (!parNiveau[n - 1].TryGetValue(idParent, out parent)) continue;
                    }
                    Assurer(n, parent, rec.Cle, rec);
                }
            }

            // Each node goes to the deepest group its fields name.
            foreach (VcNode noeud in Noeuds())
            {
                VcGroup groupe = null;
                for (int n = 0; n < niveaux.Count; n++)
                {
                    string id = CleTexte.De(noeud.get_DataField(niveaux[n].ChampNoeud));
                    if (n > 0 && id.Length == 0) break;
                    groupe = Assurer(n, groupe, id, null);
                }
                if (groupe != null)
                {
                    groupe.Noeuds.Add(noeud);
                    _groupeParNoeud[noeud] = groupe;
                }
            }

            Trier(racines);
            _racines = racines;
            _lignes = new List<Ligne>();
            foreach (VcGroup g in racines) AjouterLignes(g);
            if (niveaux.Count == 0)
            {
                var ligne = new Ligne();
                ligne.Noeuds.AddRange(Noeuds().Where(Montre));
                _lignes.Add(ligne);
            }
            _ligneParNoeud.Clear();
            for (int i = 0; i < _lignes.Count; i++)
                foreach (VcNode n in _lignes[i].Noeuds) _ligneParNoeud[n] = i;
        }

        private static object OrdreDe(VcDataRecord rec)
        {
            int champ = rec.Table.Definition.ChampOrdre;
            return champ >= 0 ? rec.get_DataField(champ) : null;
        }

        /// <summary>Groups in the order of their records' order field (as numbers when they are numbers), then by key.</summary>
        private static void Trier(List<VcGroup> groupes)
        {
            groupes.Sort((a, b) =>
            {
                int c = ComparerOrdres(a.Ordre, b.Ordre);
                return c != 0 ? c : string.CompareOrdinal(a.ID, b.ID);
            });
            foreach (VcGroup g in groupes) Trier(g.SousGroupes);
        }

        private static int ComparerOrdres(object a, object b)
        {
            if (a == null || b == null) return (a == null ? 1 : 0) - (b == null ? 1 : 0);
            string sa = Convert.ToString(a, CultureInfo.InvariantCulture), sb = Convert.ToString(b, CultureInfo.InvariantCulture);
            if (double.TryParse(sa, NumberStyles.Float, CultureInfo.InvariantCulture, out double da) && double.TryParse(sb, NumberStyles.Float, CultureInfo.InvariantCulture, out double db))
                return da.CompareTo(db);
            return string.CompareOrdinal(sa, sb);
        }

        private bool Montre(VcNode noeud) => _activeNodeFilter == null || _activeNodeFilter.Accepte(noeud);

        /// <summary>A visible group gives a row for itself; unless collapsed, its sub-groups follow, else their nodes join its row.</summary>
        private void AjouterLignes(VcGroup groupe)
        {
            if (!groupe.Visible) return;
            var ligne = new Ligne { Groupe = groupe };
            ligne.Noeuds.AddRange(groupe.Noeuds.Where(Montre));
            _lignes.Add(ligne);
            if (groupe.Collapsed)
            {
                void Tous(VcGroup g) { foreach (VcGroup s in g.SousGroupes) { ligne.Noeuds.AddRange(s.Noeuds.Where(Montre)); Tous(s); } }
                Tous(groupe);
                return;
            }
            foreach (VcGroup sous in groupe.SousGroupes) AjouterLignes(sous);
        }

        /// <summary>The row that shows the node, or -1.</summary>
        internal int LigneDuNoeud(VcNode noeud)
        {
            if (!_structureAJour) Construire();
            return _ligneParNoeud.TryGetValue(noeud, out int ligne) ? ligne : -1;
        }

        internal int LigneDuGroupe(VcGroup groupe) => Lignes().FindIndex(l => l.Groupe == groupe);
    }
}
