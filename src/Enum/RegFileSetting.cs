namespace Registration.Enum
{
    /// <summary>
    /// Nine members, as many as the slots ClearRegInfo writes to reg.dat.
    /// </summary>
    public enum RegFileSetting
    {
        Email,
        Serial,
        HardwareId,
        ActivationState,
        ActivationDate,
        TrialStartDate,
        TrialLastCheckDate,
        TrialDaysTotal,
        TrialOption
    }
}
