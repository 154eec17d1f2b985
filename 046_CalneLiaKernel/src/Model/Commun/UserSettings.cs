using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;

namespace CalneLia.Kernel.Model.Commun
{
    // Modèle d'un module de la gamme
    public class ModuleModel
    {
        public ModuleModel()
        {            
        }

        public string Name { get; set; }
    }

    // Modèle d'informations sur un logiciel
    public class SoftwareModel
    {
        public string Name { get; set; }
        public string Version { get; set; }
        public string Agreement { get; set; }
        public List<ModuleModel> Modules { get; set;  }
    }
}
