namespace LorveLio
{
    /// <summary>
    /// The voice prompts, in the order of the numbered wav files (SystemManager.playSound).
    /// </summary>
    public enum sound
    {
        chuaDangNhap, matKetNoi, chuaDKThe, theDaHuy, theDaDung, trungSo, moiXeVao,
        veThangVao, moiXeRa, veThangRa, xeKoTrongBai, veThangHetHan, kiemTra, biensoden
    }
}
