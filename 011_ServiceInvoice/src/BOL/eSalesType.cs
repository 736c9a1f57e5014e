namespace ServiceInvoice.BOL
{
    /// <summary>
    /// AccountType of a service invoice: 1 cash, 2 credit, any other value card (as the service
    /// reports show it).
    /// </summary>
    public enum eSalesType : byte
    {
        Cash = 1,
        Credit = 2,
        Card = 3,
    }
}
