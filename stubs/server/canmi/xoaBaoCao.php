<?php
// Stand-in for the company's web server: removes invoice soHoaDon of station tenTramCan and keeps the
// reason lyDoXoa in xoa.txt. Answers "error" when there is no such invoice.
require __DIR__ . '/../../duLieu.php';

$tram = $_GET['tenTramCan'] ?? '';
$so = $_GET['soHoaDon'] ?? '';
$banGhi = [];
$xoa = null;
foreach (docBanGhi('baocao.txt') as $dong) {
    $truong = explode('|', $dong);
    if ($truong[0] === $tram && $truong[1] === $so) {
        $xoa = $dong;
    } else {
        $banGhi[] = $dong;
    }
}
if ($xoa === null) {
    echo 'error';
    exit;
}
ghiBanGhi('baocao.txt', $banGhi);
file_put_contents(tepDuLieu('xoa.txt'), date('d/m/Y H:i:s') . '|' . ($_GET['lyDoXoa'] ?? '') . '|' . $xoa . "\n", FILE_APPEND);
echo 'ok';
