/*
 * Builds a typed dataset of two tables. One describes list fields through labels, filter and join
 * settings, display flags, numeric sizes and a group name; the other describes groups by name.
 * Both tables get their columns in the constructor and pass a name column to Cle, and rows read
 * and write fields by column name through the base row's Lire and Ecrire. No DataRelation ties the
 * two tables, so matching a field's GroupName to a group row is left to the caller.
 */
using System;
using System.Data;

namespace DirectPlanning
{
    public partial class dsListeConfig : DataSet
    {
        public dsListeConfig()
        {
            DataSetName = "dsListeConfig";
            // Both tables must be added here before anything reads dtListeChamp or dtListeGroupe,
            // since those properties look the tables up by name and get null for a name the set
            // does not hold.
            Tables.Add(new dtListeChampDataTable());
            Tables.Add(new dtListeGroupeDataTable());
        }

        public dtListeChampDataTable dtListeChamp => (dtListeChampDataTable)Tables["dtListeChamp"];
        public dtListeGroupeDataTable dtListeGroupe => (dtListeGroupeDataTable)Tables["dtListeGroupe"];

        public partial class dtListeChampDataTable : claTableTypee<dtListeChampRow>
        {
            public dtListeChampDataTable() : base("dtListeChamp")
            {
                Colonne("FieldName", typeof(string));
                Colonne("LongName", typeof(string));
                Colonne("HeaderText", typeof(string));
                Colonne("CalcExpression", typeof(string));
                Colonne("CodColumn", typeof(string));
                Colonne("FilterColumn", typeof(string));
                Colonne("FilterText", typeof(string));
                Colonne("JoinCodColumn", typeof(string));
                Colonne("JoinDataColumn", typeof(string));
                Colonne("JoinTable", typeof(string));
                // The flag columns are declared bool and read with Lire<bool>, so each property's
                // type argument must stay the same as the type given here.
                Colonne("Checked", typeof(bool));
                Colonne("FilterEnabled", typeof(bool));
                Colonne("FindByFilter", typeof(bool));
                Colonne("Frozen", typeof(bool));
                Colonne("GridEnabled", typeof(bool));
                Colonne("PickerEnabled", typeof(bool));
                Colonne("Required", typeof(bool));
                Colonne("SumVisible", typeof(bool));
                Colonne("Visible", typeof(bool));
                Colonne("Planning_Industrie", typeof(bool));
                Colonne("Planning_Projet", typeof(bool));
                Colonne("Planning_Service", typeof(bool));
                // These sizes and positions are short and hold -32768 to 32767, so a wider number
                // must be narrowed before it is written.
                Colonne("DecimalDigits", typeof(short));
                Colonne("NumDonnee", typeof(short));
                Colonne("Order", typeof(short));
                Colonne("Width", typeof(short));
                // This column is declared short, while dsListeChamp0 declares an id_Style column
                // as string, so values moving between the two sets need a conversion.
                Colonne("id_Style", typeof(short));
                Colonne("GroupName", typeof(string));
                Colonne("PickerPosition", typeof(short));
                Cle("FieldName");
            }

            protected override dtListeChampRow NouvelleLigne(DataRowBuilder builder) => new dtListeChampRow(builder);
            /// <summary>
            /// Each of these accessors looks its column up by name on every call. A renamed column
            /// therefore shows up as a null here rather than as a compile error.
            /// </summary>
            public DataColumn FindByFilterColumn => Columns["FindByFilter"];
            public DataColumn Planning_IndustrieColumn => Columns["Planning_Industrie"];
            public DataColumn Planning_ProjetColumn => Columns["Planning_Projet"];
            public DataColumn Planning_ServiceColumn => Columns["Planning_Service"];
            /// <summary>
            /// Takes a string because FieldName, the column passed to Cle, is declared string.
            /// </summary>
            public dtListeChampRow FindByFieldName(string FieldName) => Trouver(FieldName);
        }

        public partial class dtListeChampRow : claLigneTypee
        {
            internal dtListeChampRow(DataRowBuilder builder) : base(builder) { }

            /// <summary>
            /// The property names repeat the constructor's column strings one for one, so a column
            /// renamed there must be renamed here too.
            /// </summary>
            public string FieldName { get => Lire<string>("FieldName"); set => Ecrire("FieldName", value); }
            public string LongName { get => Lire<string>("LongName"); set => Ecrire("LongName", value); }
            public string HeaderText { get => Lire<string>("HeaderText"); set => Ecrire("HeaderText", value); }
            public string CalcExpression { get => Lire<string>("CalcExpression"); set => Ecrire("CalcExpression", value); }
            public string CodColumn { get => Lire<string>("CodColumn"); set => Ecrire("CodColumn", value); }
            public string FilterColumn { get => Lire<string>("FilterColumn"); set => Ecrire("FilterColumn", value); }
            public string FilterText { get => Lire<string>("FilterText"); set => Ecrire("FilterText", value); }
            public string JoinCodColumn { get => Lire<string>("JoinCodColumn"); set => Ecrire("JoinCodColumn", value); }
            public string JoinDataColumn { get => Lire<string>("JoinDataColumn"); set => Ecrire("JoinDataColumn", value); }
            public string JoinTable { get => Lire<string>("JoinTable"); set => Ecrire("JoinTable", value); }
            public bool Checked { get => Lire<bool>("Checked"); set => Ecrire("Checked", value); }
            public bool FilterEnabled { get => Lire<bool>("FilterEnabled"); set => Ecrire("FilterEnabled", value); }
            public bool Frozen { get => Lire<bool>("Frozen"); set => Ecrire("Frozen", value); }
            public bool GridEnabled { get => Lire<bool>("GridEnabled"); set => Ecrire("GridEnabled", value); }
            public bool PickerEnabled { get => Lire<bool>("PickerEnabled"); set => Ecrire("PickerEnabled", value); }
            public bool Required { get => Lire<bool>("Required"); set => Ecrire("Required", value); }
            public bool SumVisible { get => Lire<bool>("SumVisible"); set => Ecrire("SumVisible", value); }
            public bool Visible { get => Lire<bool>("Visible"); set => Ecrire("Visible", value); }
            public short DecimalDigits { get => Lire<short>("DecimalDigits"); set => Ecrire("DecimalDigits", value); }
            public short NumDonnee { get => Lire<short>("NumDonnee"); set => Ecrire("NumDonnee", value); }
            public short Order { get => Lire<short>("Order"); set => Ecrire("Order", value); }
            public short Width { get => Lire<short>("Width"); set => Ecrire("Width", value); }
            /// <summary>
            /// Reads with short, matching this table's declaration rather than the string id_Style
            /// of dsListeChamp0.
            /// </summary>
            public short id_Style { get => Lire<short>("id_Style"); set => Ecrire("id_Style", value); }
        }

        public partial class dtListeGroupeDataTable : claTableTypee<dtListeGroupeRow>
        {
            public dtListeGroupeDataTable() : base("dtListeGroupe")
            {
                Colonne("GroupName", typeof(string));
                Colonne("LongName", typeof(string));
                Colonne("ParentName", typeof(string));
                Colonne("Position", typeof(short));
                // GroupName is the column passed to Cle, and it is the same name that dtListeChamp
                // carries for each field.
                Cle("GroupName");
            }

            protected override dtListeGroupeRow NouvelleLigne(DataRowBuilder builder) => new dtListeGroupeRow(builder);
        }

        public partial class dtListeGroupeRow : claLigneTypee
        {
            internal dtListeGroupeRow(DataRowBuilder builder) : base(builder) { }

            public string GroupName { get => Lire<string>("GroupName"); set => Ecrire("GroupName", value); }
            /// <summary>
            /// GroupName and LongName are the only group columns with typed properties; ParentName
            /// and Position are reached by column name.
            /// </summary>
            public string LongName { get => Lire<string>("LongName"); set => Ecrire("LongName", value); }
        }
    }
}
