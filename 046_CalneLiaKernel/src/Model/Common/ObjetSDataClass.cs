/*
 * Turns a JSON array into a CoalaCollection, recursing into nested arrays. JSON objects become
 * ObjetLangageGOO instances when they have no "_id" pair. Objects that have one become ObjetSData
 * instances, which may also be stored in the database. As the class object, it also creates
 * ObjetSData instances through NewInstance.
 */
using System;
using CalneLia.Kernel.Core.Common;
using CalneLia.Kernel.Core.Json;
using CalneLia.Kernel.Core.CoalaType;
using CalneLia.Kernel.Database.Sos;


namespace CalneLia.Kernel.Model.Common{
	//COALACLASS ObjetSDataClass
	public sealed class ObjetSDataClass : CalneLia.Kernel.Model.Common.ObjetLangageGOOClass {
		public CoalaCollection _FromJSONArray_cluster_(bool fileMode, JSONArray aJSONArray, ClusterEs aCluster){
			// A non-array input gives null rather than an empty collection.
			if (!(aJSONArray.IsArray())) {
return null;
};
			CoalaCollection resultat = new CoalaCollection();
			foreach(object element_key_1 in aJSONArray._Array) {
				JSONAbstract elementJson = (JSONAbstract)element_key_1;
				if (elementJson.IsDouble()) {
					resultat.Add((object)elementJson._Number);
} else {
					if (elementJson.IsLong()) {
						resultat.Add(elementJson.BoolValue ? 1 : 0);
} else {
						if (elementJson.IsString()) {
							resultat.Add((string)elementJson._String);
} else {
							if (elementJson.IsArray()) {
								// The recursion goes through the shared ObjetSData.objetSDataClass
								// object, not this instance, and passes along the same fileMode
								// and cluster.
								resultat.Add((object)ObjetSData.objetSDataClass._FromJSONArray_cluster_(fileMode, (JSONArray)(elementJson), aCluster));
} else {
								if (elementJson.IsObject()) {
									// The presence of "_id" decides between a plain language
									// object and a persistent ObjetSData.
									if ((!(elementJson.Pairs.Contains("_id")))) {
										CalneLia.Kernel.Model.Common.ObjetLangageGOO objetLangage = (CalneLia.Kernel.Model.Common.ObjetLangageGOO)(CalneLia.Kernel.Model.Common.ObjetLangageGOO.objetLangageGOOClass.NewInstance());
										objetLangage.Cluster = aCluster;
										objetLangage.UpdateFromJSONObject_((JSONObject)(elementJson));
										resultat.Add((object)objetLangage);
} else {
										CalneLia.Kernel.Model.Common.ObjetSData objetSData = (CalneLia.Kernel.Model.Common.ObjetSData)(CalneLia.Kernel.Model.Common.ObjetSData.objetSDataClass.NewInstance());
										objetSData.Cluster = aCluster;
										objetSData.UpdateFromJSONObject_((JSONObject)(elementJson));
										resultat.Add((object)objetSData);
										// Only objects with an "_id", read outside file mode and
										// with no cluster, are added to the database. Elements of
										// any kind not tested above are skipped.
										if (((aCluster == null) && (!(fileMode)))) {
											objetSData.AddIntoDatabase();
};
};
};
};
};
};
};
};
return resultat;
}
		public override object NewInstance() {
			return new ObjetSData();
		}
	}

}
