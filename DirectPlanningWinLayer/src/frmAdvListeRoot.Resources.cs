using System;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using DirectPlanning.AppLayer;

namespace DirectPlanning.WinLayer
{
    /// <summary>
    /// Colonnes des listes : filtre sur une colonne (Colonne_Filtrage et la valeur _strFiltre),
    /// colonnes tirées d'une table parente, type et format des zones paramétrables, largeurs, rangs
    /// et colonnes montrées gardés dans le registre du planning (_eChapitreSauvegarde,
    /// _eSousChapitreSauvegarde, _eCleSauvegarde).
    /// </summary>
    public abstract partial class frmAdvListeRoot
    {
        protected Enum _eChapitreSauvegarde;
        protected Enum _eSousChapitreSauvegarde;
        protected Enum _eCleSauvegarde;

        /// <summary>Colonne de la table listée sur laquelle la liste est filtrée (valeur : _strFiltre).</summary>
        public string Colonne_Filtrage
        {
            get => _strNomColonneFiltre;
            set => _strNomColonneFiltre = value ?? string.Empty;
        }

        // _strFiltre est la valeur cherchée dans la colonne _strNomColonneFiltre quand elle est nommée, sinon une expression de filtre.
        private string f_Filtre()
        {
            if (string.IsNullOrWhiteSpace(_strFiltre) || string.IsNullOrEmpty(_strNomColonneFiltre) || !Table_Liste.Columns.Contains(_strNomColonneFiltre))
                return _strFiltre;
            DataColumn w_Colonne = Table_Liste.Columns[_strNomColonneFiltre];
            string w_strValeur = w_Colonne.DataType == typeof(string) ? _strFiltre.PrepareString(true) : _strFiltre;
            return "[" + w_Colonne.ColumnName + "] = " + w_strValeur;
        }

        // Les colonnes de relation prennent la valeur de la colonne parente, ligne par ligne (une ligne sans parent dans la source garde la sienne).
        private void f_Remplir_Colonnes_Relation()
        {
            if (_tabListeColonnes == null || Table_Liste == null)
                return;
            foreach (Colonne w_Colonne in _tabListeColonnes.Where(c => c.blnColonneRelation && c.datColonneRelation != null))
            {
                DataRelation w_Relation = _dsSource.Relations.Contains(w_Colonne.strNomRelation) ? _dsSource.Relations[w_Colonne.strNomRelation] : null;
                if (w_Relation == null || w_Relation.ChildTable != Table_Liste || !Table_Liste.Columns.Contains(w_Colonne.strMapping))
                    continue;
                foreach (DataRow w_Row in Table_Liste.Select(string.Empty, string.Empty, DataViewRowState.CurrentRows))
                {
                    DataRow w_Parent = w_Row.GetParentRow(w_Relation);
                    if (w_Parent != null)
                        w_Row[w_Colonne.strMapping] = w_Parent[w_Colonne.datColonneRelation.ColumnName];
                }
            }
        }

        /// <summary>Type des valeurs d'une zone paramétrable de type p_eType.</summary>
        protected Type f_SetTypeZone(eNumTypeZone p_eType)
        {
            switch (p_eType)
            {
                case eNumTypeZone.ThousandSeparatedInteger:
                    return typeof(int);
                case eNumTypeZone.etzDatePicker:
                case eNumTypeZone.etzNullableDatePicker:
                    return typeof(DateTime);
                default:
                    return typeof(string);
            }
        }

        /// <summary>Format d'affichage d'une zone paramétrable de type p_eType : entier avec séparateur des milliers, date courte.</summary>
        protected string f_SetFormatZone(eNumTypeZone p_eType)
        {
            Type w_Type = f_SetTypeZone(p_eType);
            return w_Type == typeof(int) ? "#,##0" : w_Type == typeof(DateTime) ? "d" : string.Empty;
        }

        private bool f_Cles_Sauvegarde => _eChapitreSauvegarde != null && _eSousChapitreSauvegarde != null && _eCleSauvegarde != null && _tabListeColonnes != null;

        /// <summary>Reprend du registre la largeur, le rang et l'affichage des colonnes de la liste (celles qui peuvent être montrées).</summary>
        protected void f_Lecture_Colonne_Registre()
        {
            if (!f_Cles_Sauvegarde || !(_oPlanning.SysRegistre.Get_Valeur_Registre((eChapitreSysRegistre)_eChapitreSauvegarde, _eSousChapitreSauvegarde, _eCleSauvegarde) is string w_strValeur))
                return;
            var w_lstRangs = new System.Collections.Generic.List<Tuple<Colonne, int>>();
            foreach (string w_strColonne in w_strValeur.Split(new[] { '|' }, StringSplitOptions.RemoveEmptyEntries))
            {
                string[] w_Parties = w_strColonne.Split('=');
                string[] w_Valeurs = w_Parties.Length == 2 ? w_Parties[1].Split(',') : new string[0];
                Colonne w_Colonne = _tabListeColonnes.Find(w_Parties[0]);
                if (w_Colonne == null || !w_Colonne.blnVisualisable || w_Valeurs.Length != 3 || !int.TryParse(w_Valeurs[0], out int w_intLargeur) || !int.TryParse(w_Valeurs[1], out int w_intRang))
                    continue;
                w_Colonne.intWidth = w_intLargeur;
                w_Colonne.blnVisible = w_Valeurs[2] == "1";
                w_lstRangs.Add(Tuple.Create(w_Colonne, w_intRang));
            }
            foreach (var w_Rang in w_lstRangs.OrderBy(r => r.Item2))
                _tabListeColonnes.Set_Ordre_Colonne(w_Rang.Item1, w_Rang.Item2);
        }

        /// <summary>Garde dans le registre la largeur (celle de la grille pour une colonne montrée), le rang et l'affichage de chaque colonne.</summary>
        protected void f_Sauvegarde_Colonne_Registre()
        {
            if (!f_Cles_Sauvegarde)
                return;
            if (gri_Liste.TableStyles.Count > 0)
            {
                foreach (DataGridColumnStyle w_Style in gri_Liste.TableStyles[0].GridColumnStyles)
                {
                    Colonne w_Colonne = _tabListeColonnes.FirstOrDefault(c => c.blnVisible && c.strMapping == w_Style.MappingName);
                    if (w_Colonne != null)
                        w_Colonne.intWidth = w_Style.Width;
                }
            }
            string w_strValeur = string.Join("|", _tabListeColonnes.Select(c => c.strNom + "=" + c.intWidth + "," + c.intOrdre + "," + (c.blnVisible ? "1" : "0")));
            _oPlanning.SysRegistre.Set_Valeur_Registre((eChapitreSysRegistre)_eChapitreSauvegarde, _eSousChapitreSauvegarde, _eCleSauvegarde, w_strValeur);
        }
    }
}
