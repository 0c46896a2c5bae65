namespace LeerlingDossier.Data
{
    /// <summary>
    /// De stappen van het dossier, in de volgorde van het menu; InvoerStatus vergelijkt ze op volgorde.
    /// </summary>
    public enum DossierActivity
    {
        None,
        s00_Start,
        s01_LeerlingInvoer,
        s02_Beschrijving,
        s03_Toetsgegevens,
        s04_OnderbouwingAchterstand,
        s05_OnderbouwingAchterstandAanvullend,
        s06_OnderbouwingHardnekkigheid,
        s07_OnderbouwingHardnekkigheidPeriode2,
        s08_AanvullendeObservatie,
        s98_OverzichtsFormulier
    }

    public enum ActivityStatus
    {
        Disabled,
        Started,
        Completed
    }

    public enum ToetsCategorie
    {
        OnderbouwingAchterstand,
        FonologischeVaardigheden,
        KoppelingGrafeemFoneem,
        KoppelingFoneemGrafeem,
        TekstLezen,
        BegrijpendLezen,
        BegrijpendLuisteren,
        Woordenschat,
        AndersNl
    }

    public enum JaarPeriode
    {
        periodeJanFeb,
        periodeApril,
        periodeMeiJuni,
        periodeOktNov
    }

    /// <summary>
    /// De keuzelijsten van LijstData; ToetsenAnders heeft geen lijst (vrije invoer).
    /// </summary>
    public enum LijstDataItem
    {
        AfgenomenDoor,
        ToetsenAlgemeen,
        BeginnendeGeletterdheid_FonologischBewustzijn,
        BeginnendeGeletterdheid_ProductieveLetterkennis,
        GeletterdheidManipuleren,
        TechnischLezen,
        LezenBegrijpend,
        Luisteren,
        Woordenschat,
        Interventie,
        ToetsenAnders
    }

    public delegate void ActivityHandler(DossierActivity Activity);
}
