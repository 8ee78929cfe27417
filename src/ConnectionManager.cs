namespace EvlaTix.BoardGameToolkit
{
    public static class ConnectionManager
    {
        /// <summary>
        /// Both methods have empty bodies and leave every space unchanged.
        /// </summary>
        public static void AddConnection<T>(Space spaceA, Space spaceB) where T : ISpaceConnection
        {
             
        }
        
        public static void RemoveConnection(ISpaceConnection connection)
        {
          
        }
    }
}
