namespace MeltaZo.Encrypto.ModelData 
{
    /// <summary>
    /// Primary is the zero value, so it is the default wherever a CredentialType is not set.
    /// </summary>
    public enum CredentialType
    {
        Primary = 0,    
            // Primary user password;

        Administrative = 1,  
            // Primary administrative password;

        Custodial = 2,
            // Primary custodial password (requires two passwords);
    }
}
