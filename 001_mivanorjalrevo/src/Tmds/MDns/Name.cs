namespace Tmds.MDns
{
    /// <summary>
    /// A DNS name as its labels: "_agstt._tcp.local" holds "_agstt", "_tcp" and "local".
    /// </summary>
    internal class Name
    {
        public string[] Labels = new string[0];

        public override string ToString()
        {
            return string.Join(".", Labels);
        }
    }
}
