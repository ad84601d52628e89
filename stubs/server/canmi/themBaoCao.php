<?php
// Stand-in for the company's web server: stores an invoice of station tenTramCan, replacing the one with
// the same soHoaDon there. Answers "error" when it can't store.
require __DIR__ . '/../../duLieu.php';

$tram = $_GET['tenTramCan'] ?? '';
$so = $_GET['soHoaDon'] ?? '';
if ($so === '') {
    echo 'error';
    exit;
}
$moi = [$tram];
foreach (['soHoaDon', 'soXe', 'khachHang', 'hangHoa', 'ngayVao', 'ngayRa', 'TLCan1', 'TLCan2', 'TLHang',
          'phanTramTapChat', 'TLTapChat', 'TLThucTe', 'donGia', 'thanhTien', 'nhanVien', 'ghiChu'] as $ten) {
    $moi[] = $_GET[$ten] ?? '';
}
$banGhi = [];
foreach (docBanGhi('baocao.txt') as $dong) {
    $truong = explode('|', $dong);
    if ($truong[0] !== $tram || $truong[1] !== $so) {
        $banGhi[] = $dong;
    }
}
$banGhi[] = implode('|', $moi);
ghiBanGhi('baocao.txt', $banGhi);
echo 'ok';
