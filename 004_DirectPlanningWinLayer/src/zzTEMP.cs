namespace DirectPlanning { public class claLigneSubdivision {} }
namespace DirectPlanning.WinLayer { public class claGraphiqueTitreType {} }
