// Replacement for GoKit's GoLoopType.
public enum GoLoopType { RestartFromBeginning, PingPong }
