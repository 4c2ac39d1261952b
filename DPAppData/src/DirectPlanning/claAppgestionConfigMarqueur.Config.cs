using System.Data;
using System.Linq;

namespace DirectPlanning
{
    public partial class claAppgestionConfigMarqueur
    {
        /// <summary>
        /// Le type du marqueur change d'une façon qui perd ce qui a été saisi sur les tâches : à
        /// l'enregistrement, le marqueur est retiré de toutes les tâches.
        /// </summary>
        public bool ChangementType { get; set; }

        /// <summary>Le marqueur n'est plus actif : il ne se montre plus, ce qui a été saisi sur les tâches reste.</summary>
        public void Desactive()
        {
            if (EstCharger && !Lecture_Seule)
                Enregistrement.FLAG_ACTIF = false;
        }

        /// <summary>Ecrit la configuration ; après un changement de type, le marqueur est retiré des tâches.</summary>
        public override bool Enregistrer()
        {
            if (!base.Enregistrer())
                return false;
            if (ChangementType)
            {
                foreach (DataRow w_Row in _oPlanning.dsTache.TACHE_MARQUEUR.Select("NUM_MARQUEUR = " + Enregistrement.NUM_MARQUEUR).ToList())
                    w_Row.Delete();
                ChangementType = false;
            }
            return true;
        }
    }
}
