// The reward that a rewarded video gives: GameConfigs2018.showAnyRewardedVideo keeps it for the
// game's VideoWatchedCallBacks. The game's scripts name its values.
public enum GTARewardType
{
}
