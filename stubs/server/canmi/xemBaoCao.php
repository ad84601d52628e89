<?php
// Stand-in for the company's web server: the invoices of station tenTramCan, each in the 16 fields that
// canmi's loadBaoCao reads, joined by <>. baocao.txt holds the station's name, then those 16 fields.
require __DIR__ . '/../../duLieu.php';

$hoaDon = [];
foreach (docBanGhi('baocao.txt') as $dong) {
    $truong = explode('|', $dong);
    if ($truong[0] === ($_GET['tenTramCan'] ?? '')) {
        $hoaDon[] = implode('|', array_slice($truong, 1));
    }
}
echo implode('<>', $hoaDon);
