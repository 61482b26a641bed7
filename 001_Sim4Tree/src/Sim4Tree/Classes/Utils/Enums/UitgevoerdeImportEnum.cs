namespace Sim4Tree.Classes.Utils.Enums
{
    /// <summary>
    /// Stappen van een scenario-import die al in de database staan, zodat ze bij een fout
    /// teruggedraaid kunnen worden.
    /// </summary>
    public enum UitgevoerdeImportEnum
    {
        BosData,
        ZoneData,
        StandData,
        PixelData,
        ScenarioDerivedData
    }
}
