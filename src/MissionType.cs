/// <summary>
/// Kind of objective a landmark event carries: main or bonus.
/// </summary>
public enum MissionType { Main, Bonus }
