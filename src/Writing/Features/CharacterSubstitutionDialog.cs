namespace ID3renamer.Writing.Features
{
    /// <summary>
    /// Dialog for Character substitution writing feature; the same From and To as for renaming
    /// </summary>
    class CharacterSubstitutionDialog : Renaming.Features.CharacterSubstitutionDialog
    {
    }
}
