/*
 * Names the two directions tag synchronizing can take, 1 to 2 or 2 to 1.
 */
namespace ID3renamer.Writing.Features
{
    public enum TagSynchronizingDirection
    {
        From1To2,
        From2To1
    }
}
