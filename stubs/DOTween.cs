// Stand-in for the DOTween library, which no registry serves: mgbtn.cs imports it and calls nothing.
namespace DG.Tweening { }
