// Stand-in for the DOTween tweening library, which can't be had here: CarLockHandler imports
// its namespace and calls nothing in it.
namespace DG.Tweening
{
}
