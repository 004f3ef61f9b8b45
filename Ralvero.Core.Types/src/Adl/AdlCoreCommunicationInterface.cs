using System.Collections.Generic;
using Ralvero.Core.Types.Equipment;

namespace Ralvero.Core.Types.Adl
{
    /// <summary>
    /// Interface exposée par le Serveur AdlCore
    /// </summary>
    public interface AdlCoreCommunicationInterface
    {
        /// <summary>
        /// Fonction qui permet de demander au serveur d'Adl Core de faire une classification sur une image
        /// </summary>
        /// <param name="image"></param>
        /// <param name="incidentId">INdice qui référence une vidéo incident, permet de diagnostiquer le pb</param>
        /// <returns></returns>
        AdlCoreId ClassifyImage(InputImage image, int incidentId);

        /// <summary>
        /// Fonction qui permet de mettre à jour la liste des server ADlCore
        /// </summary>
        /// <param name="adlCoreServers"></param>
        void UpdateAdlCoreServers(List<EquipmentEx> adlCoreServers);

        /// <summary>
        /// Fonction qui permet de récupérer le résultat de la classification
        /// </summary>
        /// <param name="id"></param>
        /// <returns>null si pas de résultat</returns>
        Classification GetImageClassification(AdlCoreId id);

        /// <summary>
        /// Fonction qui permet de récupérer l'état du server ADL Core
        /// </summary>
        /// <returns></returns>
        State GetAdlState();
    }
}
