namespace GalbeVan.Interfaces
{
    /// <summary>Card payment through the SumUp app.</summary>
    public interface ISumUp
    {
        bool StartPayment(decimal amountToPay, string description, string currency, string email, string mobilePhoneNumber, string transactionID);
    }
}
