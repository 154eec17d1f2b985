namespace Valdera.Security.Model.Main {

   /// <summary>
   /// Member values start at 1, so a default-initialized GdprLevel of 0 matches no named level.
   /// </summary>
   public enum GdprLevel {
      /// <summary>
      /// Level 1 (classified)
      /// </summary>
      Level1 = 1,
      /// <summary>
      /// Level 2 (confidential)
      /// </summary>
      Level2 = 2,
      /// <summary>
      /// Level 3 (socially observable)
      /// </summary>
      Level3 = 3
   }

}
