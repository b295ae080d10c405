/* Stand-in for user32's GetForegroundWindow: the player's window is the one in front. */
int GetForegroundWindow(void)
{
	return 0x10010;
}
